/*
 * Records stock moves between depots on a handheld device, in the local SQL Server Compact
 * database: depot transfers, consumption exits and consumption entries. The header is checked
 * first (baslikKontrol). Each scan or typed line then goes through satirEkle, which writes the
 * header on the first line, merges repeat lines, logs the barcode and moves the quantity between
 * the depots' ARACSTOK rows right away. Deleting a line, a serial or the whole document runs the
 * same stock move backwards. The fields evrakSeri, evrakSira, kaynakDepo and hedefDepo key every
 * query. The kalem* fields are set by stokYukle and read by btnEkle_Click, so a stock must be
 * loaded before a line can be added. Saving closes the document for changes; after that it can be
 * sent through clsIslemler, printed or deleted.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace TorbeLix
{
    /// <summary>
    /// Depot transfer / consumption exit / consumption entry document: header (tab 0), lines by
    /// barcode or stock code (tab 1), stock search (tab 2), save, print and send (tab 3), serials
    /// (tab 4) and fast label scanning (tab 5). The header goes to gelenTabloMaster (DATMASTER,
    /// TIPI=alisSatisTipi_), the lines to gelenTabloDetay (DATDETAY, TIPI='SATIS',
    /// GIRISCIKISTIPI='CIKIS'), the scanned barcodes to OKUTULANBARKODLAR, and every line moves the
    /// quantity between the depots' ARACSTOK rows.
    /// </summary>
    public partial class frmDat : Form
    {
        /// <summary>
        /// The table names and the header TIPI value are public static, so every query in this form
        /// shares them. The table names are built into the SQL text, while the TIPI value goes in
        /// as a parameter.
        /// </summary>
        public static string gelenTabloMaster = "DATMASTER";
        public static string gelenTabloDetay = "DATDETAY";
        public static string alisSatisTipi_ = "DAT";
        /// <summary>
        /// Reset to false when the form closes; nothing in this form sets it to true.
        /// </summary>
        public static bool imzaAtildimi = false;

        /// <summary>
        /// The document key, copied from the text boxes on every keystroke. A series longer than
        /// six characters or a number longer than seven sends the user back to the header tab.
        /// </summary>
        string evrakSeri = "";
        string evrakSira = "";
        /// <summary>
        /// Depot codes; the side a consumption document does not use is kept empty, and
        /// baslikKontrol and aracStokGuncelle rely on that.
        /// </summary>
        string kaynakDepo = "";
        string hedefDepo = "";
        /// <summary>
        /// Copied from cmbOzelKodKodu and written to the header and to every new line; it stays
        /// empty when no special code is chosen.
        /// </summary>
        string ozelKod = "";
        /// <summary>
        /// The document's customer code is the salesperson code; it is taken at construction and
        /// taken again in Load.
        /// </summary>
        string musteriKodu = frmGiris.plasiyerKodu;
        /// <summary>
        /// "1" when the stock name box last had focus and "0" for the stock code box; islem and
        /// btnSanalKlavye_Click use it to pick the box.
        /// </summary>
        string tiklanan = "1";
        /// <summary>
        /// Stays false until Load finishes, so radio changes made while loading do not reload the
        /// depots and number twice, and no serial-reading message is shown.
        /// </summary>
        bool formYuklendi = false;

        // The stock in the line editor.
        string kalemStokKodu = "";
        /// <summary>
        /// The main unit (USTBIRIMKODU) of the stock in the editor; it is used when no unit is
        /// given and when Ana Birim is checked.
        /// </summary>
        string kalemAnaBirim = "";
        /// <summary>
        /// 1 when ARACSTOK.SERITAKIP is "1"; such a stock can only be added through a serial read
        /// on tab 4.
        /// </summary>
        int kalemSeriTakip = 0;
        /// <summary>
        /// The serial accepted by txtSeriNo_KeyPress for the next line. btnEkle_Click records it
        /// against the new line's ID and then clears it.
        /// </summary>
        string bulunanSeriNo = "";

        /// <summary>
        /// A null value becomes an empty string, so no parameter of this form is ever sent as null.
        /// </summary>
        static SqlCeParameter p(string ad, object deger)
        {
            return new SqlCeParameter(ad, deger ?? "");
        }

        /// <summary>
        /// Each statement opens its own connection. The result is the affected row count, or -1
        /// after the SQL error has been shown, so callers can tell "no row matched" (0) from a
        /// failure; btnToplamKaydet_Click relies on the 0.
        /// </summary>
        private int komutCalistir(string sql, params SqlCeParameter[] parametreler)
        {
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                SqlCeCommand cmd = new SqlCeCommand(sql, conn);
                foreach (SqlCeParameter parametre in parametreler)
                    cmd.Parameters.Add(parametre);
                int sonuc = cmd.ExecuteNonQuery();
                conn.Close();
                return sonuc;
            }
            catch (SqlCeException hata)
            {
                conn.Close();
                clsSistem.sqlExceptionGoster(hata, sql, "DAT Kayit", this.Name);
                return -1;
            }
        }

        /// <summary>First column of the first row, or null when there is none.</summary>
        private object degerOku(string sql, params SqlCeParameter[] parametreler)
        {
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                SqlCeCommand cmd = new SqlCeCommand(sql, conn);
                foreach (SqlCeParameter parametre in parametreler)
                    cmd.Parameters.Add(parametre);
                object deger = cmd.ExecuteScalar();
                conn.Close();
                // ExecuteScalar gives null when there is no row and DBNull for a NULL column; both
                // come back as null. A SQL error also gives null, so callers treat a failed read
                // like a missing row.
                return deger == DBNull.Value ? null : deger;
            }
            catch (SqlCeException)
            {
                conn.Close();
                return null;
            }
        }

        /// <summary>
        /// When neither radio button is checked, the document is a depot transfer and needs both
        /// depots.
        /// </summary>
        bool sarfCikisimi { get { return radioSarfCikisi.Checked; } }
        bool sarfGirisimi { get { return radioSarfGirisi.Checked; } }

        /// <summary>The depot whose stock is looked up: the source, or the target for a consumption entry.</summary>
        string stokDeposu { get { return sarfGirisimi ? hedefDepo : kaynakDepo; } }

        #region Form

        private void frmDat_Load(object sender, EventArgs e)
        {
            // On "WM" the form gets a menu with a single Kapat item, which closes the form the
            // same way as the close button.
            if (frmGiris.isletimSistemi == "WM")
            {
                this.Menu = new MainMenu();
                MenuItem menuItem = new MenuItem();
                menuItem.Text = "Kapat";
                menuItem.Click += new EventHandler(this.btnToplamKapat_Click);
                this.Menu.MenuItems.Add(menuItem);
            }
            dtpTarih.Value = DateTime.Now;
            musteriKodu = frmGiris.plasiyerKodu;

            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                // The code and name lists are filled in the same order, so one index addresses both.
                SqlCeDataReader dr = new SqlCeCommand("SELECT * FROM DEPOLAR", conn).ExecuteReader();
                while (dr.Read())
                {
                    cmbUstDepoKodu.Items.Add(dr["DEPOKODU"].ToString());
                    cmbUstDepoAdi.Items.Add(dr["DEPOADI"].ToString());
                    cmbAltDepoKodu.Items.Add(dr["DEPOKODU"].ToString());
                    cmbAltDepoAdi.Items.Add(dr["DEPOADI"].ToString());
                }
                dr.Close();
                dr = new SqlCeCommand("SELECT * FROM OZELKODLAR WHERE MODULKODU='FATURA'", conn).ExecuteReader();
                while (dr.Read())
                {
                    cmbOzelKodKodu.Items.Add(dr["KOD"].ToString());
                    cmbOzelKod.Items.Add(dr["ACIKLAMA"].ToString());
                }
                dr.Close();
                conn.Close();
            }
            catch (SqlCeException)
            {
                conn.Close();
            }
            // IndexOf gives -1 when the salesperson's exit depot is not in the list, and then no
            // source is selected. The paired SelectedIndexChanged handlers copy the index to the
            // name box and set kaynakDepo.
            cmbUstDepoKodu.SelectedIndex = cmbUstDepoKodu.Items.IndexOf(PlasiyerBilgileri.plasiyerCikisDepo ?? "");

            // Templates come from the second connection string, and only those for this master
            // table are listed. Selecting the first one runs cmbSablon_SelectedIndexChanged, which
            // loads its page sizes.
            SqlCeConnection connNorvelia = new SqlCeConnection(frmGiris.ceConnStringNorvelia);
            try
            {
                connNorvelia.Open();
                SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM SABLONMASTER WHERE TABLOMASTERADI=@TABLOMASTERADI ORDER BY SABLONADI ASC", connNorvelia);
                cmd.Parameters.AddWithValue("@TABLOMASTERADI", gelenTabloMaster ?? "");
                SqlCeDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    cmbSablon.Items.Add(dr["SABLONADI"].ToString());
                }
                dr.Close();
                connNorvelia.Close();
                if (cmbSablon.Items.Count > 0)
                {
                    cmbSablon.SelectedIndex = 0;
                }
            }
            catch (SqlCeException)
            {
                connNorvelia.Close();
            }
            cmbComPort.Text = frmGiris.blueToothPort;
            cmbYazdirmaTipi.Text = frmGiris.yazdirmaTipi;

            // The kind is set by whoever opens the form. Any other value leaves the radio buttons
            // as they are, and depoGorunumu then treats the document as a transfer.
            if (gelenEvrakTipi == "SARFCIKISI")
            {
                radioSarfCikisi.Checked = true;
            }
            else if (gelenEvrakTipi == "SARFGIRISI")
            {
                radioSarfGirisi.Checked = true;
            }
            // Called directly here, because evrakTuruSec ignores radio changes until formYuklendi
            // is set below.
            depoGorunumu();
            evrakNumarasiYukle();
            cbSeriOkuma.Checked = PlasiyerBilgileri.seriOkuma;
            // A newly loaded form always starts with an open document; txtEvrakSira_LostFocus or a
            // save closes it later.
            evrakKapatildi = false;
            formYuklendi = true;
        }

        /// <summary>
        /// Lines not yet saved: Yes saves the document, No deletes it (and gives the stock back),
        /// Cancel keeps the form open. An empty header left by deleted lines is removed.
        /// </summary>
        private void frmDat_Closing(object sender, CancelEventArgs e)
        {
            // A saved document, or one that btnEvrakSil_Click is deleting, closes without any
            // question.
            if (evrakKapatildi || evrakSiliniyormu)
            {
                return;
            }
            if (lvListeKalem.Items.Count > 0)
            {
                DialogResult cevap = MessageBox.Show("Evrak kaydedilmedi. Kaydedilsin mi ?\nHayır derseniz evrağa eklenen ürünler silinecektir.", "Soru", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (cevap == DialogResult.Yes)
                {
                    // Saving closes the document, so the form then closes normally.
                    btnToplamKaydet_Click(sender, e);
                }
                else if (cevap == DialogResult.No)
                {
                    // evrakiSil gives every line's stock back to the depots before it deletes the
                    // rows.
                    evrakiSil();
                }
                else
                {
                    e.Cancel = true;
                }
            }
            else
            {
                // With no lines, only an unsent header that has no detail rows is removed, for
                // example one created by lines that were later all deleted.
                komutCalistir("DELETE FROM " + gelenTabloMaster + " WHERE EVRAKSERI=@seri AND EVRAKSIRA=@sira AND TIPI=@tipi AND AKTARILDI=0 AND NOT EXISTS (SELECT ID FROM " + gelenTabloDetay + " D WHERE D.EVRAKSERI=@seri AND D.EVRAKSIRA=@sira)",
                    p("@seri", evrakSeri), p("@sira", evrakSira), p("@tipi", alisSatisTipi_));
            }
        }

        /// <summary>
        /// Clears the kind so the next form starts as a transfer unless its opener sets a kind
        /// again.
        /// </summary>
        private void frmDat_Closed(object sender, EventArgs e)
        {
            imzaAtildimi = false;
            gelenEvrakTipi = "";
            evrakSeri = "";
            evrakSira = "";
        }

        #endregion

        #region Header

        private void tcAna_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tcAna.SelectedIndex == 0)
            {
                txtEvrakSeri.SelectAll();
                txtEvrakSeri.Focus();
            }
            else if (tcAna.SelectedIndex == 1)
            {
                // Entering the lines tab runs the header checks. On failure baslikKontrol has
                // already switched back to tab 0, which fires this handler again for the series
                // box, so nothing more runs here.
                if (!baslikKontrol())
                {
                    return;
                }
                // Listing the lines here also locks the header panels when the document already
                // has lines.
                listele();
                txtBarkod.SelectAll();
                txtBarkod.Focus();
            }
            else if (tcAna.SelectedIndex == 2)
            {
                txtStokAdi.Focus();
            }
            else if (tcAna.SelectedIndex == 3)
            {
                // The save tab rereads the lines each time it opens and shows them in entry order
                // (ORDER BY ID).
                lvListeKalemUzun.Items.Clear();
                SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
                try
                {
                    conn.Open();
                    SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM " + gelenTabloDetay + " WHERE EVRAKSERI=@seri AND EVRAKSIRA=@sira ORDER BY ID", conn);
                    cmd.Parameters.Add(p("@seri", evrakSeri));
                    cmd.Parameters.Add(p("@sira", evrakSira));
                    SqlCeDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        ListViewItem lvi = new ListViewItem(dr["STOKKODU"].ToString());
                        lvi.SubItems.Add(dr["STOKADI"].ToString());
                        lvi.SubItems.Add(dr["MIKTAR"].ToString());
                        lvi.SubItems.Add(dr["KASAMIKTARI"].ToString());
                        lvi.SubItems.Add(dr["OKUMAMIKTARI"].ToString());
                        lvi.SubItems.Add(dr["BIRIMKODU"].ToString());
                        lvListeKalemUzun.Items.Add(lvi);
                    }
                    dr.Close();
                    conn.Close();
                }
                catch (SqlCeException)
                {
                    conn.Close();
                }
                // Save stays disabled once the document is closed.
                btnToplamKaydet.Enabled = !evrakKapatildi;
                btnToplamKaydet.Focus();
            }
            else if (tcAna.SelectedIndex == 4)
            {
                seriListele();
                txtSeriNo.Focus();
            }
            else if (tcAna.SelectedIndex == 5)
            {
                txtBarkodHizli.Focus();
            }
        }

        /// <summary>
        /// The header must have its number and the depots the document kind uses, and a transfer
        /// cannot go to the depot it comes from. Otherwise the header tab is shown again.
        /// </summary>
        private bool baslikKontrol()
        {
            // Example: a consumption entry with hedefDepo "D1" and kaynakDepo "" passes the depot
            // test, because only the target is required. A transfer from "D1" to "D1" fails the
            // third test.
            string mesaj = "";
            if (evrakSeri == "" || evrakSira == "")
            {
                mesaj = "Evrak seri ve sırasını giriniz.";
            }
            else if ((!sarfGirisimi && kaynakDepo == "") || (!sarfCikisimi && hedefDepo == ""))
            {
                mesaj = "Depo seçiniz.";
            }
            else if (!sarfGirisimi && !sarfCikisimi && kaynakDepo == hedefDepo)
            {
                mesaj = "Kaynak ve hedef depo aynı olamaz.";
            }
            if (mesaj != "")
            {
                MessageBox.Show(mesaj, "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                // Setting the tab fires tcAna_SelectedIndexChanged for tab 0, which puts the focus
                // on the series box.
                tcAna.SelectedIndex = 0;
                return false;
            }
            return true;
        }

        private void radioDat_CheckedChanged(object sender, EventArgs e)
        {
            // All three radio handlers share evrakTuruSec. A change event also fires for the
            // button being unchecked, and evrakTuruSec only acts for the one being checked.
            evrakTuruSec(sender, "DEPOTRANSFER");
        }

        private void radioSarfCikisi_CheckedChanged(object sender, EventArgs e)
        {
            evrakTuruSec(sender, "SARFCIKISI");
        }

        private void radioSarfGirisi_CheckedChanged(object sender, EventArgs e)
        {
            evrakTuruSec(sender, "SARFGIRISI");
        }

        private void evrakTuruSec(object sender, string evrakTipi)
        {
            // Changing the kind reloads the depot view and proposes the next number for the new
            // kind.
            if (((RadioButton)sender).Checked && formYuklendi)
            {
                gelenEvrakTipi = evrakTipi;
                depoGorunumu();
                evrakNumarasiYukle();
            }
        }

        /// <summary>A consumption exit has no target depot and a consumption entry no source depot.</summary>
        private void depoGorunumu()
        {
            // The kind is set here so that the number lookup and the saved rows use DEPOTRANSFER
            // when neither consumption kind is chosen.
            if (!radioSarfCikisi.Checked && !radioSarfGirisi.Checked)
            {
                gelenEvrakTipi = "DEPOTRANSFER";
            }
            lblKaynakDepo.Visible = cmbUstDepoAdi.Visible = txtDepoBarkod1.Visible = !sarfGirisimi;
            lblHedefDepo.Visible = cmbAltDepoAdi.Visible = txtDepoBarkod2.Visible = !sarfCikisimi;
            // The depot codes are refreshed from the combos, and the unused side is cleared, so a
            // code left over from another kind is not saved.
            kaynakDepo = sarfGirisimi ? "" : cmbUstDepoKodu.Text;
            hedefDepo = sarfCikisimi ? "" : cmbAltDepoKodu.Text;
        }

        /// <summary>
        /// The next number after the last one stored for this kind in EVRAKSERITAKIP; with no row
        /// the series is left for the user to type.
        /// </summary>
        private void evrakNumarasiYukle()
        {
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            // The defaults are no series and number 1. Example: a stored row with series "A" and
            // number 41 proposes series "A" and number 42.
            string seri = "";
            string sira = "1";
            try
            {
                conn.Open();
                SqlCeCommand cmd = new SqlCeCommand("SELECT EVRAKSERI,EVRAKSIRA FROM EVRAKSERITAKIP WHERE TIPI=@tipi AND EVRAKTIPI=@evrakTipi AND NORMALIADE='NORMAL'", conn);
                cmd.Parameters.Add(p("@tipi", alisSatisTipi_));
                cmd.Parameters.Add(p("@evrakTipi", gelenEvrakTipi));
                SqlCeDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    seri = dr["EVRAKSERI"].ToString();
                    sira = (int.Parse(dr["EVRAKSIRA"].ToString()) + 1).ToString();
                }
                dr.Close();
                conn.Close();
            }
            catch (SqlCeException)
            {
                conn.Close();
            }
            txtEvrakSeri.Text = seri;
            txtEvrakSira.Text = sira;
        }

        private void txtEvrakSeri_TextChanged(object sender, EventArgs e)
        {
            // A series longer than six characters keeps the user on the header tab, in the series
            // box.
            evrakSeri = txtEvrakSeri.Text;
            if (evrakSeri.Length > 6)
            {
                tcAna.SelectedIndex = 0;
                txtEvrakSeri.SelectAll();
                txtEvrakSeri.Focus();
            }
        }

        private void txtEvrakSira_TextChanged(object sender, EventArgs e)
        {
            // The series is read again here as well, so both key fields match the boxes.
            evrakSeri = txtEvrakSeri.Text;
            evrakSira = txtEvrakSira.Text;
            if (evrakSira.Length > 7)
            {
                tcAna.SelectedIndex = 0;
                txtEvrakSira.SelectAll();
                txtEvrakSira.Focus();
            }
        }

        /// <summary>
        /// An existing document with this number is opened for further lines; one already sent
        /// can only be printed.
        /// </summary>
        private void txtEvrakSira_LostFocus(object sender, EventArgs e)
        {
            // A number longer than six characters stops here with a message, before the lookup
            // runs.
            if (txtEvrakSira.Text != "" && txtEvrakSira.Text.Length > 6)
            {
                MessageBox.Show("Girmiş Olduğunuz Sayı çok büyük 6 rakamdan küçük olmalıdır.");
                return;
            }
            klavyeKapat(sender, e);
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM " + gelenTabloMaster + " WHERE EVRAKSERI=@seri AND EVRAKSIRA=@sira AND TIPI=@tipi", conn);
                cmd.Parameters.Add(p("@seri", evrakSeri));
                cmd.Parameters.Add(p("@sira", evrakSira));
                cmd.Parameters.Add(p("@tipi", alisSatisTipi_));
                SqlCeDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    // An existing header with this number brings back its depots through the combo
                    // handlers; its lines appear when the lines tab is opened, and new lines merge
                    // into them.
                    cmbUstDepoKodu.SelectedIndex = cmbUstDepoKodu.Items.IndexOf(dr["CIKISDEPO"].ToString());
                    cmbAltDepoKodu.SelectedIndex = cmbAltDepoKodu.Items.IndexOf(dr["GIRISDEPO"].ToString());
                    // A sent document can only be printed. Save, send and delete are disabled, and
                    // evrakKapatildi blocks new lines.
                    if ((bool)dr["AKTARILDI"])
                    {
                        evrakKapatildi = true;
                        btnToplamYazdir.Enabled = btnRuloYazdir.Enabled = true;
                        btnToplamKaydet.Enabled = btnToplamGonder.Enabled = btnEvrakSil.Enabled = false;
                        MessageBox.Show(evrakSeri + "-" + evrakSira + " numaralı evrak sisteme aktarılmış. Sadece yazdırabilirsiniz.", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    }
                }
                dr.Close();
                conn.Close();
            }
            catch (SqlCeException)
            {
                conn.Close();
            }
        }

        private void klavyeAc(object sender, EventArgs e)
        {
            // The on-screen keyboard is switched only when frmGiris.klavyeDurumu is on: it opens
            // when a box gets focus and closes when it is left.
            if (frmGiris.klavyeDurumu)
            {
                klavye.Enabled = true;
            }
        }

        private void klavyeKapat(object sender, EventArgs e)
        {
            if (frmGiris.klavyeDurumu)
            {
                klavye.Enabled = false;
            }
        }

        private void cmbUstDepoKodu_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The code and name combos share indexes, so each handler copies the index to its
            // partner.
            cmbUstDepoAdi.SelectedIndex = cmbUstDepoKodu.SelectedIndex;
        }

        private void cmbUstDepoAdi_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbUstDepoKodu.SelectedIndex = cmbUstDepoAdi.SelectedIndex;
            // In a transfer the source cannot equal the target. Setting the index to -1 fires this
            // handler again with an empty code, which skips the check and clears kaynakDepo.
            // Example: with target "D1", choosing "D1" as source leaves the source empty.
            if (!sarfGirisimi && !sarfCikisimi && cmbUstDepoKodu.Text != "" && cmbUstDepoKodu.Text == hedefDepo)
            {
                MessageBox.Show("Kaynak ve hedef depo aynı olamaz.");
                cmbUstDepoAdi.SelectedIndex = -1;
                return;
            }
            kaynakDepo = sarfGirisimi ? "" : cmbUstDepoKodu.Text;
            // The search results belonged to the previous stock depot, so they are cleared.
            lvListeStok.Items.Clear();
        }

        private void cmbUstDepoAdi_TextChanged(object sender, EventArgs e)
        {
            // Typing a depot name exactly (FindStringExact) selects it; a partial name changes
            // nothing.
            int sira = cmbUstDepoAdi.FindStringExact(cmbUstDepoAdi.Text);
            if (sira != cmbUstDepoAdi.SelectedIndex && sira >= 0)
            {
                cmbUstDepoAdi.SelectedIndex = sira;
            }
        }

        private void cmbAltDepoKodu_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbAltDepoAdi.SelectedIndex = cmbAltDepoKodu.SelectedIndex;
        }

        private void cmbAltDepoAdi_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbAltDepoKodu.SelectedIndex = cmbAltDepoAdi.SelectedIndex;
            // The same check as for the source, in the other direction; a rejected target ends
            // with hedefDepo cleared.
            if (!sarfGirisimi && !sarfCikisimi && cmbAltDepoKodu.Text != "" && cmbAltDepoKodu.Text == kaynakDepo)
            {
                MessageBox.Show("Kaynak ve hedef depo aynı olamaz.");
                cmbAltDepoAdi.SelectedIndex = -1;
                return;
            }
            hedefDepo = sarfCikisimi ? "" : cmbAltDepoKodu.Text;
        }

        private void txtDepoBarkod1_KeyDown(object sender, KeyEventArgs e)
        {
            // Scanning the source depot's code moves the focus to the target box. Scanning the
            // target's code opens the lines tab, which runs the header checks.
            if (e.KeyCode == Keys.Enter && depoBarkodOku(txtDepoBarkod1, cmbUstDepoKodu))
            {
                txtDepoBarkod2.Focus();
            }
        }

        private void txtDepoBarkod2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && depoBarkodOku(txtDepoBarkod2, cmbAltDepoKodu))
            {
                tcAna.SelectedIndex = 1;
            }
        }

        /// <summary>A depot's barcode is its DEPOKODU.</summary>
        private bool depoBarkodOku(TextBox txtDepoBarkod, ComboBox cmbDepoKodu)
        {
            // The trimmed text must equal a listed code exactly; an unknown code leaves the
            // current selection unchanged.
            int sira = cmbDepoKodu.Items.IndexOf(txtDepoBarkod.Text.Trim());
            if (sira < 0)
            {
                MessageBox.Show(txtDepoBarkod.Text + " Kodlu depo bulunamadı.");
                txtDepoBarkod.SelectAll();
                txtDepoBarkod.Focus();
                return false;
            }
            cmbDepoKodu.SelectedIndex = sira;
            return true;
        }

        private void cmbOzelKod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The description and code combos share indexes; ozelKod follows the code box.
            cmbOzelKodKodu.SelectedIndex = cmbOzelKod.SelectedIndex;
        }

        private void cmbOzelKodKodu_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbOzelKod.SelectedIndex = cmbOzelKodKodu.SelectedIndex;
            ozelKod = cmbOzelKodKodu.Text;
        }

        #endregion

        #region Lines

        private void txtBarkod_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                barkodAra(txtBarkod.Text);
            }
        }

        private void btnBarkod_Click(object sender, EventArgs e)
        {
            barkodAra(txtBarkod.Text);
        }

        /// <summary>
        /// A weighed-item barcode (prefix 20-29) carries the weight in the five characters from
        /// index 7 (grams, kept as is for prefix 29) and the item in its first seven characters.
        /// </summary>
        private void barkodAra(string barkod)
        {
            // An empty scan is ignored.
            if (barkod == "")
            {
                return;
            }
            float kilo = 0;
            // Example: scanning 2012345012345 gives prefix 20 and weight text 01234, which is 1234
            // grams, so 1.234 and the item barcode 2012345. With prefix 29 the value stays 1234.
            if (barkod.Length >= 12 && String.Compare(barkod.Substring(0, 2), "20") >= 0 && String.Compare(barkod.Substring(0, 2), "29") <= 0)
            {
                // NumberStyles.Integer accepts only digits (with optional sign and spaces). A
                // weight part that does not parse leaves the barcode whole and kiloBarkodumu
                // unchanged.
                if (float.TryParse(barkod.Substring(7, 5), System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out kilo))
                {
                    kiloBarkodumu = true;
                    if (barkod.Substring(0, 2) != "29")
                    {
                        kilo = kilo / 1000;
                    }
                    barkod = barkod.Substring(0, 7);
                }
            }
            string stokKodu = "";
            string birimKodu = "";
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                // The barcode is searched only among stocks that the stock depot has in ARACSTOK.
                // A barcode whose stock is missing from that depot is reported as unregistered; a
                // consumption entry searches the target depot.
                SqlCeCommand cmd = new SqlCeCommand("SELECT B.STOKKODU,B.BIRIMKODU FROM BIRIMLER B,ARACSTOK S WHERE S.STOKKODU=B.STOKKODU AND S.DEPOKODU=@depo AND B.BARKOD=@barkod", conn);
                cmd.Parameters.Add(p("@depo", stokDeposu));
                cmd.Parameters.Add(p("@barkod", barkod));
                SqlCeDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    stokKodu = dr["STOKKODU"].ToString();
                    birimKodu = dr["BIRIMKODU"].ToString();
                }
                dr.Close();
                conn.Close();
            }
            catch (SqlCeException)
            {
                conn.Close();
            }
            // stokYukle also fills the unit list, with the barcode's unit selected.
            if (stokKodu == "" || !stokYukle(stokKodu, birimKodu))
            {
                MessageBox.Show(txtBarkod.Text + " Kodlu ürün sistemde kayitli degildir. Lütfen Güncelleme yapiniz", "KAYITSIZ ÜRÜN", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                kalemTemizle();
                txtBarkod.Focus();
                return;
            }
            // A serial-tracked stock goes to the serials tab without a quantity; its line is added
            // when a serial is read there.
            if (kalemSeriTakip == 1)
            {
                tcAna.SelectedIndex = 4;
                txtSeriNo.Focus();
                return;
            }
            // A weighed item takes its quantity from the barcode. Without cbSeriOkuma, the user
            // picks the unit next.
            if (kiloBarkodumu)
            {
                txtMiktar.Text = kilo.ToString(System.Globalization.CultureInfo.InvariantCulture);
                kiloBarkodumu = false;
                if (!cbSeriOkuma.Checked)
                {
                    cmbBirim.Focus();
                    return;
                }
            }
            else if (cbSeriOkuma.Checked)
            {
                // With cbSeriOkuma checked, every plain scan adds one unit at once; otherwise the
                // user types the quantity.
                txtMiktar.Text = "1";
            }
            if (cbSeriOkuma.Checked)
            {
                btnEkle_Click(this, EventArgs.Empty);
            }
            else
            {
                txtMiktar.SelectAll();
                txtMiktar.Focus();
            }
        }

        /// <summary>
        /// Puts a stock of the stock depot into the line editor with its units (PAYDA/PAY to the
        /// main unit), the given unit selected, or the main unit when none is given.
        /// </summary>
        private bool stokYukle(string stokKodu, string birimKodu)
        {
            // Stays false when the stock is not in the stock depot; the unit list is then left
            // untouched.
            bool bulundu = false;
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                SqlCeCommand cmd = new SqlCeCommand("SELECT STOKKODU,STOKADI,USTBIRIMKODU,SERITAKIP FROM ARACSTOK WHERE STOKKODU=@stokKodu AND DEPOKODU=@depo", conn);
                cmd.Parameters.Add(p("@stokKodu", stokKodu));
                cmd.Parameters.Add(p("@depo", stokDeposu));
                SqlCeDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    bulundu = true;
                    kalemStokKodu = dr["STOKKODU"].ToString();
                    kalemAnaBirim = dr["USTBIRIMKODU"].ToString();
                    kalemSeriTakip = dr["SERITAKIP"].ToString() == "1" ? 1 : 0;
                    txtKalemStokKodu.Text = kalemStokKodu;
                    lblKalemStokAdi.Text = dr["STOKADI"].ToString();
                }
                dr.Close();
                if (bulundu)
                {
                    // An empty unit code means the main unit.
                    if (birimKodu == "")
                    {
                        birimKodu = kalemAnaBirim;
                    }
                    // Clearing the list resets SelectedIndex to -1. If no unit matches, it stays
                    // -1 and btnEkle_Click asks for a unit.
                    cmbBirim.Items.Clear();
                    cmd = new SqlCeCommand("SELECT BIRIMKODU,PAY,PAYDA FROM BIRIMLER WHERE STOKKODU=@stokKodu ORDER BY SIRANO", conn);
                    cmd.Parameters.Add(p("@stokKodu", stokKodu));
                    dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        MyComboItem birim = new MyComboItem();
                        birim.Text = dr["BIRIMKODU"].ToString();
                        // PAY goes to floatValue1 and PAYDA to floatValue2; a quantity x of this
                        // unit is x*PAYDA/PAY main units.
                        birim.floatValue1 = Convert.ToSingle(dr["PAY"]);
                        birim.floatValue2 = Convert.ToSingle(dr["PAYDA"]);
                        cmbBirim.Items.Add(birim);
                        if (birim.Text == birimKodu)
                        {
                            cmbBirim.SelectedIndex = cmbBirim.Items.Count - 1;
                        }
                    }
                    dr.Close();
                }
                conn.Close();
            }
            catch (SqlCeException)
            {
                conn.Close();
            }
            return bulundu;
        }

        private void kalemTemizle()
        {
            // Clears the editor only. bulunanSeriNo, kalemAnaBirim and the check boxes keep their
            // values, and the quantity goes back to "0".
            kalemStokKodu = "";
            kalemSeriTakip = 0;
            txtBarkod.Text = "";
            txtKalemStokKodu.Text = "";
            lblKalemStokAdi.Text = "";
            cmbBirim.Items.Clear();
            cmbBirim.Text = "";
            txtMiktar.Text = "0";
        }

        private void txtKalemStokKodu_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Enter loads the typed code; e.Handled keeps the carriage return out of the box.
                stokKoduAra();
                e.Handled = true;
            }
        }

        private void txtKalemStokKodu_LostFocus(object sender, EventArgs e)
        {
            // Leaving the box searches only when the text differs from the loaded stock, so
            // tabbing out after a load does not search again.
            if (txtKalemStokKodu.Text != "" && txtKalemStokKodu.Text != kalemStokKodu)
            {
                stokKoduAra();
            }
            klavyeKapat(sender, e);
        }

        private void stokKoduAra()
        {
            // A typed code is loaded in its main unit.
            if (stokYukle(txtKalemStokKodu.Text, ""))
            {
                txtMiktar.SelectAll();
                txtMiktar.Focus();
            }
            else
            {
                MessageBox.Show(txtKalemStokKodu.Text + " Kodlu ürün sistemde kayitli degildir. Lütfen Güncelleme yapiniz", "KAYITSIZ ÜRÜN", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                txtKalemStokKodu.SelectAll();
                txtKalemStokKodu.Focus();
            }
        }

        private void txtMiktar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // miktarOku gives 0 for text it cannot parse, so any value that is not above zero
                // shows the message.
                if (miktarOku() > 0)
                {
                    cmbBirim.Focus();
                }
                else
                {
                    MessageBox.Show("Miktar kabul edilemez değerde büyük! Lütfen kontrol ediniz. Muhtemelen Miktar Alanına Barkod Okutuyorsunuz.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    txtMiktar.SelectAll();
                    txtMiktar.Focus();
                }
            }
        }

        private float miktarOku()
        {
            float miktar = 0;
            // Invariant culture with NumberStyles.Float: "1.5" reads as 1.5, but "1,5" fails, and
            // TryParse leaves 0.
            float.TryParse(txtMiktar.Text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out miktar);
            return miktar;
        }

        private void cmbBirim_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter adds the line when a unit is chosen; every key is marked handled.
            if (e.KeyCode == Keys.Enter && cmbBirim.Text != "")
            {
                btnEkle_Click(sender, e);
            }
            e.Handled = true;
        }

        /// <summary>
        /// Adds the line in the editor (with Eksilt, takes it off), in the chosen unit or, with
        /// Ana Birim, in the main unit. The source depot must hold the quantity unless the
        /// salesperson may go negative.
        /// </summary>
        private void btnEkle_Click(object sender, EventArgs e)
        {
            if (evrakKapatildi)
            {
                MessageBox.Show("Evrak kaydedilmiş. Ürün eklenemez.");
                return;
            }
            // The checks run in order: document open, header valid, stock loaded, quantity above
            // zero, unit chosen, serial present when required. Each failure focuses the field to
            // fix.
            if (!baslikKontrol())
            {
                return;
            }
            if (kalemStokKodu == "")
            {
                txtBarkod.Focus();
                return;
            }
            float miktar = miktarOku();
            if (miktar <= 0)
            {
                txtMiktar.SelectAll();
                txtMiktar.Focus();
                return;
            }
            if (cmbBirim.SelectedIndex < 0)
            {
                cmbBirim.Focus();
                return;
            }
            if (kalemSeriTakip == 1 && bulunanSeriNo == "")
            {
                tcAna.SelectedIndex = 4;
                txtSeriNo.Focus();
                return;
            }
            MyComboItem birim = (MyComboItem)cmbBirim.SelectedItem;
            // Example: 2 of a unit with PAY 1 and PAYDA 12 is 24 main units.
            double anaMiktar = miktar * birim.floatValue2 / birim.floatValue1;
            string birimKodu = birim.Text;
            double satirMiktari = miktar;
            // With Ana Birim the line is stored as 24 in the main unit instead of 2 in the chosen
            // unit.
            if (chkAnaBirim.Checked)
            {
                birimKodu = kalemAnaBirim;
                satirMiktari = anaMiktar;
            }
            // Eksilt makes both quantities negative. satirEkle then lowers the existing line,
            // aracStokGuncelle moves that stock back, and no stock check is made.
            if (chkEksilt.Checked)
            {
                anaMiktar = -anaMiktar;
                satirMiktari = -satirMiktari;
            }
            else if (!sarfGirisimi && !PlasiyerBilgileri.negatifSatis && anaMiktar > aracStokMiktari(kalemStokKodu, kaynakDepo))
            {
                // ARACSTOK already has earlier lines taken off, since satirEkle moves stock at
                // once, so this compares with what remains. Consumption entries, and salespeople
                // allowed negative stock, skip the check.
                MessageBox.Show("Kaynak depoda yeterli stok yok!", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                txtMiktar.SelectAll();
                txtMiktar.Focus();
                return;
            }
            // The reading count is +1, or -1 with Eksilt; the case count is 0 for lines entered
            // here.
            string satirID = satirEkle(kalemStokKodu, lblKalemStokAdi.Text, txtBarkod.Text, birimKodu, satirMiktari, anaMiktar, chkEksilt.Checked ? -1 : 1, 0);
            // The serial is recorded only when a line ID came back, and is then cleared.
            if (bulunanSeriNo != "" && satirID != "")
            {
                clsEvrakTek.seriLotHareketKaydet(evrakSeri, int.Parse(evrakSira), 0, bulunanSeriNo, kalemStokKodu, "", "", "", 1, 0, birimKodu, "CIKIS", "NORMAL", gelenEvrakTipi, satirID);
                bulunanSeriNo = "";
            }
            listele();
            kalemTemizle();
            txtBarkod.Focus();
        }

        private double aracStokMiktari(string stokKodu, string depoKodu)
        {
            // A stock missing from the depot counts as 0.
            object miktar = degerOku("SELECT MIKTAR FROM ARACSTOK WHERE STOKKODU=@stokKodu AND DEPOKODU=@depo", p("@stokKodu", stokKodu), p("@depo", depoKodu));
            return miktar == null ? 0 : Convert.ToDouble(miktar);
        }

        /// <summary>
        /// Moves a main-unit quantity out of the source and into the target depot's ARACSTOK
        /// (the other way round when geriAl); a consumption document touches only its one depot.
        /// </summary>
        private void aracStokGuncelle(string stokKodu, double anaMiktar, bool geriAl)
        {
            // The quantity that leaves the source; the loaded quantity (YUKLENENMIKTAR) is moved
            // by its size, in the direction of SATIS (out) or ALIS (in).
            double miktar = geriAl ? -anaMiktar : anaMiktar;
            // Example: moving 10 from A (stock 50) to B (stock 5) sets A to 40 with SATIS 10 and B
            // to 15 with ALIS 10. Undoing the same line (geriAl) gives miktar -10, so A goes back
            // to 50 with ALIS and B to 5 with SATIS.
            if (!sarfGirisimi)
            {
                // A consumption entry has no source, so this step is skipped for it.
                clsEvrakTek.aracStokgundanDusYadaEkle(stokKodu, aracStokMiktari(stokKodu, kaynakDepo) - miktar, kaynakDepo, "0", "NORMAL", miktar >= 0 ? "SATIS" : "ALIS", 0, 0, geriAl, Math.Abs(miktar), gelenEvrakTipi);
            }
            if (!sarfCikisimi)
            {
                // A consumption exit has no target. Otherwise the target gets the same amount, in
                // the opposite direction.
                clsEvrakTek.aracStokgundanDusYadaEkle(stokKodu, aracStokMiktari(stokKodu, hedefDepo) + miktar, hedefDepo, "0", "NORMAL", miktar >= 0 ? "ALIS" : "SATIS", 0, 0, geriAl, Math.Abs(miktar), gelenEvrakTipi);
            }
        }

        /// <summary>
        /// Writes one scan into the document: the header on the first line, then a new line or
        /// the quantities added to the line of the same stock and unit (a line that falls to zero
        /// is removed), the scanned barcode, and the depots' stock. Returns the line's ID.
        /// </summary>
        private string satirEkle(string stokKodu, string stokAdi, string barkod, string birimKodu, double miktar, double anaMiktar, int okumaMiktari, int kasaMiktari)
        {
            // The header and the line take the date picker's value; the scan log below uses the
            // current time.
            DateTime tarih = dtpTarih.Value;
            // The first line of a new document creates its header from the current depots, special
            // code and date; FISNO is series and number joined, e.g. "A-42". listele locks the
            // header panels once lines exist.
            if (degerOku("SELECT ID FROM " + gelenTabloMaster + " WHERE EVRAKSERI=@seri AND EVRAKSIRA=@sira AND TIPI=@tipi", p("@seri", evrakSeri), p("@sira", evrakSira), p("@tipi", alisSatisTipi_)) == null)
            {
                komutCalistir("INSERT INTO " + gelenTabloMaster + " (EVRAKSERI,EVRAKSIRA,GIRISDEPO,CIKISDEPO,FISNO,MUSTERIKODU,TARIH,TIPI,ACIKLAMA,AKTARILDI,IPTAL,PLASIYERKODU,OZELKOD,EVRAKTIPI,ENLEM,BOYLAM) VALUES (@seri,@sira,@hedef,@kaynak,@fisNo,@musteriKodu,@tarih,@tipi,'',0,0,@plasiyer,@ozelKod,@evrakTipi,@enlem,@boylam)",
                    p("@seri", evrakSeri), p("@sira", evrakSira), p("@hedef", hedefDepo), p("@kaynak", kaynakDepo), p("@fisNo", evrakSeri + "-" + evrakSira),
                    p("@musteriKodu", musteriKodu), p("@tarih", tarih), p("@tipi", alisSatisTipi_), p("@plasiyer", frmGiris.plasiyerKodu), p("@ozelKod", ozelKod),
                    p("@evrakTipi", gelenEvrakTipi), p("@enlem", frmGiris.enlem), p("@boylam", frmGiris.boylam));
            }
            // Lines merge by stock and unit, so the same stock in two units becomes two lines.
            object id = degerOku("SELECT ID FROM " + gelenTabloDetay + " WHERE EVRAKSERI=@seri AND EVRAKSIRA=@sira AND STOKKODU=@stokKodu AND BIRIMKODU=@birimKodu",
                p("@seri", evrakSeri), p("@sira", evrakSira), p("@stokKodu", stokKodu), p("@birimKodu", birimKodu));
            // Taking off a stock that has no line writes nothing and moves no stock. The empty ID
            // tells btnEkle_Click not to record a serial.
            if (id == null && miktar <= 0)
            {
                return "";
            }
            if (id == null)
            {
                // SIRANO is the document's line count plus one; for example the third line gets 3.
                int siraNo = Convert.ToInt32(degerOku("SELECT COUNT(*) FROM " + gelenTabloDetay + " WHERE EVRAKSERI=@seri AND EVRAKSIRA=@sira", p("@seri", evrakSeri), p("@sira", evrakSira))) + 1;
                komutCalistir("INSERT INTO " + gelenTabloDetay + " (BARKOD,EVRAKSERI,EVRAKSIRA,STOKKODU,STOKADI,MUSTERIKODU,TARIH,TESLIMTARIHI,MIKTAR,BIRIMKODU,SIRANO,KAYNAKDEPO,HEDEFDEPO,PLASIYERKODU,TIPI,GIRISCIKISTIPI,AKTARILDI,OKUMAMIKTARI,KASAMIKTARI,OZELKOD,EVRAKTIPI,ARATOPLAM,ISKONTOMTUTAR,ISKONTOTOPLAMI,KDVTOPLAMI,GENELTOPLAM) VALUES (@barkod,@seri,@sira,@stokKodu,@stokAdi,@musteriKodu,@tarih,@tarih,@miktar,@birimKodu,@siraNo,@kaynak,@hedef,@plasiyer,'SATIS','CIKIS',0,@okuma,@kasa,@ozelKod,@evrakTipi,0,0,0,0,0)",
                    p("@barkod", barkod), p("@seri", evrakSeri), p("@sira", evrakSira), p("@stokKodu", stokKodu), p("@stokAdi", stokAdi), p("@musteriKodu", musteriKodu),
                    p("@tarih", tarih), p("@miktar", miktar), p("@birimKodu", birimKodu), p("@siraNo", siraNo), p("@kaynak", kaynakDepo), p("@hedef", hedefDepo),
                    p("@plasiyer", frmGiris.plasiyerKodu), p("@okuma", okumaMiktari), p("@kasa", kasaMiktari), p("@ozelKod", ozelKod), p("@evrakTipi", gelenEvrakTipi));
                // The highest ID of the document is the line just inserted.
                id = degerOku("SELECT MAX(ID) FROM " + gelenTabloDetay + " WHERE EVRAKSERI=@seri AND EVRAKSIRA=@sira", p("@seri", evrakSeri), p("@sira", evrakSira));
            }
            else
            {
                // Example: a line of 5 read with Eksilt for 1 becomes 4, and its reading count
                // drops by one. At 0 or below, the DELETE removes the line.
                komutCalistir("UPDATE " + gelenTabloDetay + " SET MIKTAR=MIKTAR+@miktar,OKUMAMIKTARI=OKUMAMIKTARI+@okuma,KASAMIKTARI=KASAMIKTARI+@kasa WHERE ID=@id",
                    p("@miktar", miktar), p("@okuma", okumaMiktari), p("@kasa", kasaMiktari), p("@id", id));
                komutCalistir("DELETE FROM " + gelenTabloDetay + " WHERE ID=@id AND MIKTAR<=0", p("@id", id));
            }
            // Only positive scans that have a barcode are logged; taking off does not remove log
            // rows.
            if (barkod != "" && miktar > 0)
            {
                komutCalistir("INSERT INTO OKUTULANBARKODLAR (TARIH,EVRAKSERI,EVRAKSIRA,EVRAKTIPI,OKUTULANBARKOD,STOKKODU,PLASIYERKODU,AKTARILDI,GIRISCIKISTIPI) VALUES (@tarih,@seri,@sira,@evrakTipi,@barkod,@stokKodu,@plasiyer,0,'CIKIS')",
                    p("@tarih", DateTime.Now), p("@seri", evrakSeri), p("@sira", evrakSira), p("@evrakTipi", gelenEvrakTipi), p("@barkod", barkod), p("@stokKodu", stokKodu), p("@plasiyer", frmGiris.plasiyerKodu));
            }
            // Stock moves for every call that reaches here, including merges and removed lines.
            aracStokGuncelle(stokKodu, anaMiktar, false);
            return id == null ? "" : id.ToString();
        }

        /// <summary>Lists the document's lines; the header is locked while it has any.</summary>
        private void listele()
        {
            lvListeKalem.Items.Clear();
            double okutulan = 0;
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM " + gelenTabloDetay + " WHERE EVRAKSERI=@seri AND EVRAKSIRA=@sira ORDER BY ID DESC", conn);
                cmd.Parameters.Add(p("@seri", evrakSeri));
                cmd.Parameters.Add(p("@sira", evrakSira));
                SqlCeDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    // The ID is the item's text; satirSil, kalemSil_Click and evrakiSil take it
                    // from there.
                    ListViewItem lvi = new ListViewItem(dr["ID"].ToString());
                    foreach (string kolon in new string[] { "BARKOD", "STOKKODU", "STOKADI", "MIKTAR", "KASAMIKTARI", "OKUMAMIKTARI", "BIRIMKODU", "KAYNAKDEPO", "HEDEFDEPO" })
                    {
                        lvi.SubItems.Add(dr[kolon].ToString());
                    }
                    lvi.SubItems.Add(String.Format("{0:dd.MM.yyyy}", dr["TARIH"]));
                    lvListeKalem.Items.Add(lvi);
                    // NULL reading counts are skipped. Example: lines read 3 and 2 times show 5.
                    if (dr["OKUMAMIKTARI"] != DBNull.Value)
                    {
                        okutulan += Convert.ToDouble(dr["OKUMAMIKTARI"]);
                    }
                }
                dr.Close();
                conn.Close();
            }
            catch (SqlCeException)
            {
                conn.Close();
            }
            lblUrunSayisi.Text = "Okutulan Ürün Sayısı: " + okutulan;
            panel1.Enabled = panel2.Enabled = lvListeKalem.Items.Count == 0;
        }

        private void cbSeriOkuma_CheckStateChanged(object sender, EventArgs e)
        {
            // The message appears only for changes made after loading.
            if (formYuklendi)
            {
                MessageBox.Show(cbSeriOkuma.Checked ? "Seri okuma Aktif" : "Seri okuma Kapalı");
            }
            txtBarkod.Focus();
        }

        private void chkEksilt_CheckStateChanged(object sender, EventArgs e)
        {
            txtBarkod.Focus();
            MessageBox.Show(chkEksilt.Checked ? "Okutulan Ürünler Eksiltilecektir." : "Okutulan Ürünler Eklenecektir.");
        }

        /// <summary>Deletes the selected line (btnSil and the list's Sil item) and gives its stock back.</summary>
        private void kalemSil_Click(object sender, EventArgs e)
        {
            // Nothing happens without a selection or on a closed document.
            if (lvListeKalem.SelectedItems.Count > 0 && !evrakKapatildi)
            {
                if (MessageBox.Show("Seçili ürünü silmek istediğinizden eminmisiniz ?", "Ürün Sil", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    satirSil(lvListeKalem.SelectedItems[0].Text);
                    listele();
                }
            }
            txtBarkod.Focus();
        }

        private void satirSil(string id)
        {
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            string stokKodu = "";
            double anaMiktar = 0;
            try
            {
                conn.Open();
                // The line's unit row gives back the main quantity MIKTAR*PAYDA/PAY; e.g. 2 of PAY
                // 1, PAYDA 12 gives 24. If no unit row matches, stokKodu stays empty and the stock
                // step below is skipped.
                SqlCeCommand cmd = new SqlCeCommand("SELECT D.STOKKODU,D.MIKTAR,B.PAY,B.PAYDA FROM " + gelenTabloDetay + " D,BIRIMLER B WHERE B.STOKKODU=D.STOKKODU AND B.BIRIMKODU=D.BIRIMKODU AND D.ID=@id", conn);
                cmd.Parameters.Add(p("@id", id));
                SqlCeDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    stokKodu = dr["STOKKODU"].ToString();
                    anaMiktar = Convert.ToDouble(dr["MIKTAR"]) * Convert.ToDouble(dr["PAYDA"]) / Convert.ToDouble(dr["PAY"]);
                }
                dr.Close();
                conn.Close();
            }
            catch (SqlCeException)
            {
                conn.Close();
            }
            komutCalistir("DELETE FROM " + gelenTabloDetay + " WHERE ID=@id", p("@id", id));
            // Every logged scan of this stock in this document is deleted, whatever its unit.
            komutCalistir("DELETE FROM OKUTULANBARKODLAR WHERE EVRAKSERI=@seri AND EVRAKSIRA=@sira AND EVRAKTIPI=@evrakTipi AND STOKKODU=@stokKodu",
                p("@seri", evrakSeri), p("@sira", evrakSira), p("@evrakTipi", gelenEvrakTipi), p("@stokKodu", stokKodu));
            if (stokKodu != "")
            {
                // geriAl reverses the move that satirEkle made for the line.
                aracStokGuncelle(stokKodu, anaMiktar, true);
            }
        }

        private void cmUrunSil_Popup(object sender, EventArgs e)
        {
            // The Sil item is enabled only while a line is selected.
            menuItem1.Enabled = lvListeKalem.SelectedItems.Count > 0;
        }

        #endregion

        #region Stock search

        private void islem(string harf)
        {
            // The letter goes to whichever search box had focus last, and the caret moves to the
            // end.
            TextBox kutu = tiklanan == "1" ? txtStokAdi : txtStokKodu;
            kutu.Text = kutu.Text + harf;
            kutu.SelectionStart = kutu.Text.Length;
            kutu.Focus();
        }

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

        private void btnSanalKlavye_Click(object sender, EventArgs e)
        {
            // Toggles the on-screen keyboard and returns the focus to the last search box.
            klavye.Enabled = !klavye.Enabled;
            if (tiklanan == "1")
            {
                txtStokAdi.Focus();
            }
            else
            {
                txtStokKodu.Focus();
            }
        }

        private void txtStokAdi_GotFocus(object sender, EventArgs e)
        {
            tiklanan = "1";
            klavyeAc(sender, e);
        }

        private void txtStokKodu_GotFocus(object sender, EventArgs e)
        {
            tiklanan = "0";
            klavyeAc(sender, e);
        }

        private void btnStokAdi_Click(object sender, EventArgs e)
        {
            stokListele("STOKADI", txtStokAdi.Text);
        }

        private void btnStokKodu_Click(object sender, EventArgs e)
        {
            stokListele("STOKKODU", txtStokKodu.Text);
        }

        private void txtStokAdi_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                stokListele("STOKADI", txtStokAdi.Text);
            }
        }

        private void txtStokKodu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                stokListele("STOKKODU", txtStokKodu.Text);
            }
        }

        /// <summary>Stock of the stock depot whose name or code contains the text.</summary>
        private void stokListele(string kolon, string aranan)
        {
            lvListeStok.Items.Clear();
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                // kolon is only STOKADI or STOKKODU, from these handlers. The text may match
                // anywhere in the column, and an empty text lists the whole depot.
                SqlCeCommand cmd = new SqlCeCommand("SELECT STOKKODU,STOKADI,MIKTAR,BARKOD,SERITAKIP FROM ARACSTOK WHERE DEPOKODU=@depo AND " + kolon + " LIKE @aranan ORDER BY STOKADI", conn);
                cmd.Parameters.Add(p("@depo", stokDeposu));
                cmd.Parameters.Add(p("@aranan", "%" + aranan + "%"));
                SqlCeDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    ListViewItem lvi = new ListViewItem(dr["STOKKODU"].ToString());
                    lvi.SubItems.Add(dr["STOKADI"].ToString());
                    lvi.SubItems.Add(dr["MIKTAR"].ToString());
                    lvi.SubItems.Add(dr["BARKOD"].ToString());
                    lvi.SubItems.Add(dr["SERITAKIP"].ToString());
                    lvListeStok.Items.Add(lvi);
                }
                dr.Close();
                conn.Close();
            }
            catch (SqlCeException)
            {
                conn.Close();
            }
        }

        private void lvListeStok_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing a result loads the stock in its main unit and copies its ARACSTOK barcode
            // to txtBarkod, which is stored on the line and in the scan log. It then goes to the
            // quantity on the lines tab.
            if (lvListeStok.SelectedItems.Count > 0 && stokYukle(lvListeStok.SelectedItems[0].Text, ""))
            {
                txtBarkod.Text = lvListeStok.SelectedItems[0].SubItems[3].Text;
                tcAna.SelectedIndex = 1;
                txtMiktar.SelectAll();
                txtMiktar.Focus();
            }
        }

        #endregion

        #region Finish

        /// <summary>
        /// Closes the document: its line count goes to the header and its number to
        /// EVRAKSERITAKIP; then it can be sent, printed or deleted but no longer changed.
        /// </summary>
        private void btnToplamKaydet_Click(object sender, EventArgs e)
        {
            // Lines are counted with the same type values that satirEkle writes them with.
            int kalemSayisi = clsEvrakTek.kalemAdedi(gelenTabloDetay, evrakSeri, evrakSira, "SATIS", "CIKIS", "NORMAL", gelenEvrakTipi);
            if (kalemSayisi == 0)
            {
                MessageBox.Show("Evrakta ürün olmadığı için kaydedilemez!", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            // The header gets the line count and the date picker's current value.
            komutCalistir("UPDATE " + gelenTabloMaster + " SET KALEMADEDI=@kalemAdedi,TARIH=@tarih WHERE EVRAKSERI=@seri AND EVRAKSIRA=@sira AND TIPI=@tipi",
                p("@kalemAdedi", kalemSayisi), p("@tarih", dtpTarih.Value), p("@seri", evrakSeri), p("@sira", evrakSira), p("@tipi", alisSatisTipi_));
            // Update first. Zero rows means this kind has no tracking row yet, so one is inserted;
            // an error (-1) inserts nothing. Example: saving A-42 makes the next form propose
            // A-43.
            if (komutCalistir("UPDATE EVRAKSERITAKIP SET EVRAKSERI=@seri,EVRAKSIRA=@sira WHERE TIPI=@tipi AND EVRAKTIPI=@evrakTipi AND NORMALIADE='NORMAL'",
                p("@seri", evrakSeri), p("@sira", evrakSira), p("@tipi", alisSatisTipi_), p("@evrakTipi", gelenEvrakTipi)) == 0)
            {
                komutCalistir("INSERT INTO EVRAKSERITAKIP (TIPI,EVRAKTIPI,NORMALIADE,EVRAKSERI,EVRAKSIRA) VALUES (@tipi,@evrakTipi,'NORMAL',@seri,@sira)",
                    p("@tipi", alisSatisTipi_), p("@evrakTipi", gelenEvrakTipi), p("@seri", evrakSeri), p("@sira", evrakSira));
            }
            // The document is now closed to new lines; send, print and delete become available.
            evrakKapatildi = true;
            btnToplamKaydet.Enabled = false;
            btnToplamGonder.Enabled = btnToplamYazdir.Enabled = btnRuloYazdir.Enabled = btnEvrakSil.Enabled = true;
        }

        private void btnToplamGonder_Click(object sender, EventArgs e)
        {
            clsIslemler islem = new clsIslemler();
            // Sending needs a closed document and a working connection, chosen by the connection
            // check box.
            if (evrakKapatildi && islem.baglantiVarmi(chkBaglantiDurumu.Checked))
            {
                Cursor.Current = Cursors.WaitCursor;
                // The header is sent only after the lines go through. Signatures, photos and the
                // series refresh run either way.
                if (islem.datDetayAktarHepsi(false, evrakSeri, evrakSira, "TL"))
                {
                    islem.okutulanBarkodlariAktar(false, evrakSeri, evrakSira, gelenEvrakTipi);
                    islem.datMasterAktar(false, evrakSeri, evrakSira, "TL");
                }
                islem.imzalariFtpIleGonder(gelenTabloMaster, chkBaglantiDurumu.Checked);
                islem.fotolariFtpIleGonder(gelenTabloMaster, chkBaglantiDurumu.Checked);
                clsIslemler.evrakSerileriGuncelle();
                Cursor.Current = Cursors.Default;
                // Send and delete are disabled after sending; printing stays available.
                btnToplamGonder.Enabled = btnEvrakSil.Enabled = false;
            }
        }

        private void btnToplamYazdir_Click(object sender, EventArgs e)
        {
            // A template is required; its page sizes come from cmbSablon_SelectedIndexChanged.
            if (cmbSablon.Text == "")
            {
                MessageBox.Show("Sablon Seciniz.");
                cmbSablon.Focus();
                return;
            }
            stoklariBirlestir = chkFaturaGruplu.Checked;
            int kalemSayisi = clsEvrakTek.evrakKalemSayisiGruplu(gelenTabloDetay, evrakSeri, evrakSira, gelenEvrakTipi, "SATIS", "NORMAL");
            clsYazdir yazdir = new clsYazdir();
            yazdir.evrakOlustur(maxSatir, maxStun, maxKacKalem, uzunKarakterSayisi, kisaKarakterSayisi, evrakSeri, evrakSira, "SATIS", gelenEvrakTipi, "NORMAL", musteriKodu, gelenTabloDetay, cmbSablon.Text, ilkSayfaBoslugu, gelenTabloMaster, cmbComPort.Text, stoklariBirlestir, kalemSayisi, cmbYazdirmaTipi.Text, 0f, 0f, alisSatisTipi_);
            // The header is marked printed once evrakOlustur returns.
            komutCalistir("UPDATE " + gelenTabloMaster + " SET YAZDIRILDIMI=1 WHERE EVRAKSERI=@seri AND EVRAKSIRA=@sira AND TIPI=@tipi", p("@seri", evrakSeri), p("@sira", evrakSira), p("@tipi", alisSatisTipi_));
        }

        private void btnRuloYazdir_Click(object sender, EventArgs e)
        {
            // Print type "4" takes precedence over the printer type set for the salesperson. The
            // other branches call the clsEvrakTek routine for each printer type, and the last
            // branch is the default.
            if (cmbYazdirmaTipi.Text == "4")
            {
                clsEvrakTek.Pidion1300Yazdir(evrakSeri, evrakSira, kaynakDepo, cmbUstDepoAdi.Text, hedefDepo, cmbAltDepoAdi.Text);
            }
            else if (PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.ARGOX3230B)
            {
                clsEvrakTek.ArgoxDatYazdir(evrakSeri, evrakSira, kaynakDepo, cmbUstDepoAdi.Text, hedefDepo, cmbAltDepoAdi.Text, cmbComPort.Text);
            }
            else if (PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.ZEBRAMZ320)
            {
                clsEvrakTek.depoTransferRuloYazdirZEBRAMZ320(evrakSeri, evrakSira, kaynakDepo, hedefDepo, dtpTarih.Value, 48, cmbComPort.Text, cmbYazdirmaTipi.Text, chkSilinsin.Checked, cmbUstDepoAdi.Text, cmbAltDepoAdi.Text);
            }
            else
            {
                clsEvrakTek.depoTransferRuloYazdir(evrakSeri, evrakSira, kaynakDepo, hedefDepo, dtpTarih.Value, 60, cmbComPort.Text, cmbYazdirmaTipi.Text, chkSilinsin.Checked, cmbUstDepoAdi.Text, cmbAltDepoAdi.Text);
            }
        }

        private void cmbSablon_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringNorvelia);
            try
            {
                conn.Open();
                // The template is looked up by name only. If the read or a number parse fails, the
                // previous sizes stay.
                SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM SABLONMASTER WHERE SABLONADI=@SABLONADI", conn);
                cmd.Parameters.AddWithValue("@SABLONADI", cmbSablon.Text);
                SqlCeDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    maxSatir = int.Parse(dr["MAXSATIR"].ToString());
                    maxStun = int.Parse(dr["MAXSTUN"].ToString());
                    maxKacKalem = int.Parse(dr["MAXKALEM"].ToString());
                    uzunKarakterSayisi = int.Parse(dr["ENUZUN"].ToString());
                    kisaKarakterSayisi = int.Parse(dr["ENKISA"].ToString());
                    ilkSayfaBoslugu = int.Parse(dr["ILKSAYFABOSLUGU"].ToString());
                    evrakSablonAdi = dr["SABLONADI"].ToString();
                }
                dr.Close();
                conn.Close();
            }
            catch (Exception)
            {
                conn.Close();
            }
        }

        private void chkBaglantiDurumu_CheckStateChanged(object sender, EventArgs e)
        {
            // The checked state picks uzakCesa and WebServisUrlDis, otherwise the local pair. They
            // are static on frmGiris, so other forms use them until they are changed.
            if (chkBaglantiDurumu.Checked)
            {
                frmGiris.kullanilacakCesa = frmGiris.uzakCesa;
                frmGiris.kullanilacalWS = frmGiris.WebServisUrlDis;
            }
            else
            {
                frmGiris.kullanilacakCesa = frmGiris.localCesa;
                frmGiris.kullanilacalWS = frmGiris.WebServisUrlIc;
            }
        }

        private void btnEvrakSil_Click(object sender, EventArgs e)
        {
            // Only a salesperson with satisIptal may delete a document.
            if (!PlasiyerBilgileri.satisIptal)
            {
                MessageBox.Show("Üzgünüm.. evrak silmek için yetkiniz yok.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return;
            }
            if (MessageBox.Show("Evrağı silmek istediğinizden eminmisiniz ?\nKaydedilmiş evrak tamamen silinecektir.", "Soru", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // Set before Close, so frmDat_Closing skips the save question.
                evrakSiliniyormu = true;
                evrakiSil();
                Close();
            }
        }

        /// <summary>Every line's stock goes back, then the lines, barcodes and header are deleted.</summary>
        private void evrakiSil()
        {
            // Only the lines shown in lvListeKalem are handled, each one getting its stock back
            // before its row goes.
            foreach (ListViewItem satir in lvListeKalem.Items)
            {
                satirSil(satir.Text);
            }
            komutCalistir("DELETE FROM OKUTULANBARKODLAR WHERE EVRAKSERI=@seri AND EVRAKSIRA=@sira AND EVRAKTIPI=@evrakTipi", p("@seri", evrakSeri), p("@sira", evrakSira), p("@evrakTipi", gelenEvrakTipi));
            komutCalistir("DELETE FROM " + gelenTabloMaster + " WHERE EVRAKSERI=@seri AND EVRAKSIRA=@sira AND TIPI=@tipi", p("@seri", evrakSeri), p("@sira", evrakSira), p("@tipi", alisSatisTipi_));
            lvListeKalem.Items.Clear();
        }

        private void btnImza_Click(object sender, EventArgs e)
        {
            // frmImza reads its inputs from static fields, so they are set before the dialog is
            // built.
            frmImza.musteriKodu = musteriKodu;
            frmImza.normalIade = "NORMAL";
            frmImza.evrakTipi = gelenEvrakTipi;
            frmImza.evrakSeri = evrakSeri;
            frmImza.evrakSira = evrakSira;
            frmImza.formAdi = "frmDat";
            frmImza frm = new frmImza();
            frm.ShowDialog();
        }

        /// <summary>Puts the whole stock of the source depot into the document.</summary>
        private void btnMevcutStoklariBosalt_Click(object sender, EventArgs e)
        {
            // A consumption entry has no source depot to empty.
            if (evrakKapatildi || !baslikKontrol() || sarfGirisimi)
            {
                return;
            }
            if (MessageBox.Show("Kaynak depodaki bütün stok evrağa eklenecektir. Onaylıyormusunuz ?", "Soru", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }
            // aracYukleniyormu stays set while the lines are added; aracStogaEklendimi records
            // whether any stock was added.
            aracYukleniyormu = true;
            // All rows are read first and the connection is closed before satirEkle opens its own
            // connections.
            System.Collections.Generic.List<string[]> stoklar = new System.Collections.Generic.List<string[]>();
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                SqlCeCommand cmd = new SqlCeCommand("SELECT STOKKODU,STOKADI,BARKOD,USTBIRIMKODU,MIKTAR FROM ARACSTOK WHERE DEPOKODU=@depo AND MIKTAR>0", conn);
                cmd.Parameters.Add(p("@depo", kaynakDepo));
                SqlCeDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    stoklar.Add(new string[] { dr["STOKKODU"].ToString(), dr["STOKADI"].ToString(), dr["BARKOD"].ToString(), dr["USTBIRIMKODU"].ToString(), dr["MIKTAR"].ToString() });
                }
                dr.Close();
                conn.Close();
            }
            catch (SqlCeException)
            {
                conn.Close();
            }
            foreach (string[] stok in stoklar)
            {
                // Each stock goes in its main unit with its whole quantity. Example: 15 on hand
                // gives a line of 15, the source drops to 0 and the target gains 15, with no
                // readings or cases.
                double miktar = double.Parse(stok[4]);
                satirEkle(stok[0], stok[1], stok[2], stok[3], miktar, miktar, 0, 0);
            }
            aracYukleniyormu = false;
            aracStogaEklendimi = stoklar.Count > 0;
            listele();
            // Running the tab handler again refreshes whichever tab is open.
            tcAna_SelectedIndexChanged(sender, e);
        }

        private void btnToplamKapat_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region Serials

        /// <summary>
        /// A serial of the stock in the line editor: under LOGO it must exist in the ERP; a serial
        /// already read for this kind of document is refused. An accepted serial adds one unit.
        /// </summary>
        private void txtSeriNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter reads a serial.
            if (e.KeyChar != '\r')
            {
                return;
            }
            e.Handled = true;
            if (kalemSeriTakip != 1)
            {
                MessageBox.Show("Bu Üründe Seri/Lot Takibi yapılmamaktadır. Seri Yada Lot Giremezsiniz!!!", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return;
            }
            if (txtSeriNo.Text == "")
            {
                return;
            }
            // For the commercial system checked here, the serial must exist centrally, which needs
            // a working web service connection.
            if (frmGiris.ticariSistem == "LOGO")
            {
                TorbeLix.WS.Service1 ws = new TorbeLix.WS.Service1();
                // The web service address follows the connection check box.
                ws.Url = chkBaglantiDurumu.Checked ? frmGiris.WebServisUrlDis : frmGiris.WebServisUrlIc;
                if (!clsIslemler.baglantiTestiYap(ws))
                {
                    MessageBox.Show("MERKEZ ILE BAGLANTI SAGLANAMADI");
                    return;
                }
                if (!ws.logodaSeriVarmi(kalemStokKodu, txtSeriNo.Text))
                {
                    lblSeriMesaj.Text = "Serino hatalı!!!!";
                    txtSeriNo.SelectAll();
                    txtSeriNo.Focus();
                    return;
                }
            }
            // A serial that clsEvrakTek reports as already read for this kind is refused.
            if (clsEvrakTek.seriDahaOnceEklendimi(txtSeriNo.Text, gelenEvrakTipi, evrakSeri, evrakSira) == 1)
            {
                lblSeriMesaj.Text = "Seri daha önce okutuldu!";
                txtSeriNo.SelectAll();
                txtSeriNo.Focus();
                return;
            }
            lblSeriMesaj.Text = "........................";
            // One unit in the loaded unit; btnEkle_Click adds it and records the serial with the
            // new line.
            bulunanSeriNo = txtSeriNo.Text;
            txtMiktar.Text = "1";
            btnEkle_Click(sender, e);
            // The serial list is refreshed and the box emptied for the next scan.
            seriListele();
            txtSeriNo.Text = "";
            txtSeriNo.Focus();
        }

        private void txtSeriNo_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter is handled in txtSeriNo_KeyPress.
        }

        private void seriListele()
        {
            lvListeSeri.Items.Clear();
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                // Only rows with a serial, for this document and kind; each stock name is looked
                // up from its stock card.
                SqlCeCommand cmd = new SqlCeCommand("SELECT ID,STOKKODU,SERINO FROM STOKHAR_BEDEN_HAREKETLERI WHERE EVRAKSERI=@seri AND EVRAKSIRA=@sira AND EVRAKTIPI=@evrakTipi AND SERINO<>''", conn);
                cmd.Parameters.Add(p("@seri", evrakSeri));
                cmd.Parameters.Add(p("@sira", evrakSira));
                cmd.Parameters.Add(p("@evrakTipi", gelenEvrakTipi));
                SqlCeDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    ListViewItem lvi = new ListViewItem(dr["ID"].ToString());
                    lvi.SubItems.Add(dr["STOKKODU"].ToString());
                    lvi.SubItems.Add(clsEvrakTek.stokKartindanBul(dr["STOKKODU"].ToString(), "STOKADI"));
                    lvi.SubItems.Add(dr["SERINO"].ToString());
                    lvListeSeri.Items.Add(lvi);
                }
                dr.Close();
                conn.Close();
            }
            catch (SqlCeException)
            {
                conn.Close();
            }
        }

        /// <summary>Each selected serial, once confirmed, is removed with one unit of its line.</summary>
        private void btnSeciliSeriyiSiliniz_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem satir in lvListeSeri.SelectedItems)
            {
                // Each selected serial asks for its own confirmation.
                if (MessageBox.Show("Seçtiğiniz Seri Silinecektir.Onaylıyormusunuz!!!", "Uyari", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                {
                    // The linked line ID is read before the serial row is deleted.
                    object satirID = degerOku("SELECT BAGLISATIRID FROM STOKHAR_BEDEN_HAREKETLERI WHERE ID=@id", p("@id", satir.Text));
                    komutCalistir("DELETE FROM STOKHAR_BEDEN_HAREKETLERI WHERE ID=@id", p("@id", satir.Text));
                    object birimKodu = degerOku("SELECT BIRIMKODU FROM " + gelenTabloDetay + " WHERE ID=@id", p("@id", satirID));
                    if (birimKodu != null && stokYukle(satir.SubItems[1].Text, birimKodu.ToString()))
                    {
                        MyComboItem birim = (MyComboItem)cmbBirim.SelectedItem;
                        // Takes one unit off the linked line: -1 in its unit, -PAYDA/PAY main
                        // units and one reading less. Example: with PAY 1 and PAYDA 1 the depots
                        // get 1 main unit back; a line that reaches 0 is deleted by satirEkle.
                        satirEkle(kalemStokKodu, lblKalemStokAdi.Text, "", birimKodu.ToString(), -1, -birim.floatValue2 / birim.floatValue1, -1, 0);
                    }
                }
            }
            kalemTemizle();
            seriListele();
            listele();
        }

        #endregion

        #region Fast scan

        private void txtBarkodHizli_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter || txtBarkodHizli.Text == "")
            {
                return;
            }
            // A label already in the list is not added again. A warning sound plays, and the count
            // still shows the list size.
            if (listeHizli.Items.Contains(txtBarkodHizli.Text))
            {
                clsSistem.SesCalUyari();
            }
            else
            {
                listeHizli.Items.Add(txtBarkodHizli.Text);
            }
            lblOkutulanEtiket.Text = "Okutulan Etiket: " + listeHizli.Items.Count;
            txtBarkodHizli.Text = "";
            txtBarkodHizli.Focus();
        }

        private void txtBarkodHizli_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // The Enter character is marked handled, so the box does not process it further.
                e.Handled = true;
            }
        }

        private void btnTemizle_Click(object sender, EventArgs e)
        {
            // Clearing drops every scanned label without writing anything.
            listeHizli.Items.Clear();
            lblOkutulanEtiket.Text = ".";
            txtBarkodHizli.Focus();
        }

        private void btnHizlidanSil_Click(object sender, EventArgs e)
        {
            if (listeHizli.SelectedIndex >= 0)
            {
                // Removes only the selected label and updates the count.
                listeHizli.Items.RemoveAt(listeHizli.SelectedIndex);
                lblOkutulanEtiket.Text = "Okutulan Etiket: " + listeHizli.Items.Count;
            }
            txtBarkodHizli.Focus();
        }

        /// <summary>
        /// Each scanned label is a barcode of the stock depot: the labels of one barcode become one
        /// line of that many units, read that many times; with Koli each label is also one case.
        /// Unknown labels stay in the list.
        /// </summary>
        private void btnHizlidanEvrakOlustur_Click(object sender, EventArgs e)
        {
            // Labels become lines only on an open document with a valid header.
            if (evrakKapatildi || !baslikKontrol())
            {
                return;
            }
            // Counts each distinct label text in the list.
            System.Collections.Generic.Dictionary<string, int> etiketler = new System.Collections.Generic.Dictionary<string, int>();
            foreach (object etiket in listeHizli.Items)
            {
                int adet;
                etiketler.TryGetValue(etiket.ToString(), out adet);
                etiketler[etiket.ToString()] = adet + 1;
            }
            System.Collections.Generic.List<string> bulunamayanlar = new System.Collections.Generic.List<string>();
            foreach (System.Collections.Generic.KeyValuePair<string, int> etiket in etiketler)
            {
                // The stock is searched among the stock depot's ARACSTOK rows; the unit is taken
                // from the barcode alone.
                object stokKodu = degerOku("SELECT B.STOKKODU FROM BIRIMLER B,ARACSTOK S WHERE S.STOKKODU=B.STOKKODU AND S.DEPOKODU=@depo AND B.BARKOD=@barkod", p("@depo", stokDeposu), p("@barkod", etiket.Key));
                object birimKodu = degerOku("SELECT BIRIMKODU FROM BIRIMLER WHERE BARKOD=@barkod", p("@barkod", etiket.Key));
                // Labels whose stock is not found are collected and shown again afterwards, so
                // they can be retried.
                if (stokKodu == null || !stokYukle(stokKodu.ToString(), birimKodu.ToString()))
                {
                    bulunamayanlar.Add(etiket.Key);
                    continue;
                }
                MyComboItem birim = (MyComboItem)cmbBirim.SelectedItem;
                // Example: one label of a unit with PAY 1 and PAYDA 6 gives a line of 1, 6 main
                // units and one reading, plus one case when Koli (radioUzunKoli) is chosen,
                // otherwise no case.
                satirEkle(kalemStokKodu, lblKalemStokAdi.Text, etiket.Key, birim.Text, etiket.Value, etiket.Value * birim.floatValue2 / birim.floatValue1, etiket.Value, radioUzunKoli.Checked ? etiket.Value : 0);
            }
            kalemTemizle();
            listeHizli.Items.Clear();
            foreach (string etiket in bulunamayanlar)
            {
                listeHizli.Items.Add(etiket);
            }
            // The count label shows how many labels were not found, or "." when all were used.
            lblOkutulanEtiket.Text = bulunamayanlar.Count > 0 ? "Bulunamayan Etiket: " + bulunamayanlar.Count : ".";
            // Opening the lines tab runs the header checks again and lists the new lines.
            tcAna.SelectedIndex = 1;
        }

        private void radioUzunKoli_CheckedChanged(object sender, EventArgs e)
        {
            // Choosing Koli or the other radio button returns the focus to the scan box.
            if (((RadioButton)sender).Checked)
            {
                txtBarkodHizli.Focus();
            }
        }

        private void radioTabak_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                txtBarkodHizli.Focus();
            }
        }

        #endregion
    }
}
