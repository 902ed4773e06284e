/*
 * Fills the lists of the pending-order form from the company's local SQL Server Compact database
 * and looks up address and discount data for a chosen document. Each lookup helper builds a query
 * over period-prefixed ORFICHE, ORFLINE and SHIPINFO tables and hands it, with a table name, to
 * clsIslemler.TabloCekSirketTicariSistem. It then reads a local table of that same name through
 * frmGiris.ceConnStringSirket. The listing methods each open their own connection, clear one
 * ListView and add one row per record. Choosing a document in lvListe sets the shared fields that
 * Listele2, Listele3, Listele4 and serileriListele read later. These fields are the customer lock,
 * tabloKontrolMaster, tabloKontrolDetay, secilenEvrakSeri and secilenEvrakSira.
 */
using System;




using System.Drawing;


using System.Windows.Forms;


using System.Data.SqlServerCe;







using System.Data.SqlClient;




namespace TorbeLix

{
    public partial class frmBekleyenSiparisListesiBaslangic : Form

    {

        #region Fonksiyonlar

        /// <summary>
        /// Doubles every single quote so a value can sit inside a quoted SQL literal, and turns
        /// null into an empty string; for example O'NEIL becomes O''NEIL.
        /// </summary>
        private static string sqlDegerHazirla(string deger)

        {

            return deger == null ? "" : deger.Replace("'", "''");

        }



        /// <summary>
        /// Returns the shipping-address CODE of the order whose FICHENO equals series plus number
        /// and whose TRCODE matches. It returns an empty string when no row is found or a
        /// SqlCeException occurs.
        /// </summary>
        private string logoAdresNo(string secilenEvrakSeri, string secilenEvrakSira, string TRCODE)

        {

            string adresNo = "";



            // FICHENO is compared against the series and number joined with no separator, so
            // series "A" and number "100" match FICHENO "A100". The table name given here must
            // match the one read below.
            clsIslemler.TabloCekSirketTicariSistem("ADRESNO" + secilenEvrakSeri + secilenEvrakSira, "SELECT SA.CODE FROM " + frmGiris.sirketDonemi + frmGiris.calismaDonemi + "ORFICHE FM," + frmGiris.sirketDonemi + "SHIPINFO SA WHERE FM.SHIPINFOREF=SA.LOGICALREF AND FM.FICHENO='" + sqlDegerHazirla(secilenEvrakSeri) + sqlDegerHazirla(secilenEvrakSira) + "' AND FM.TRCODE='" + sqlDegerHazirla(TRCODE) + "'");



            SqlCeConnection ceLogoConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);

            // The same series-plus-number suffix keys the table name, so lookups for different
            // documents read different tables.
            string commandText = "SELECT * FROM ADRESNO" + secilenEvrakSeri + secilenEvrakSira;



            try

            {

                ceLogoConnection.Open();

                SqlCeCommand command = new SqlCeCommand(commandText, ceLogoConnection);

                SqlCeDataReader reader = command.ExecuteReader();

                // Only the first row is used; any further matching rows are ignored.
                if (reader.Read())

                {

                    adresNo = reader["CODE"].ToString();

                }

                reader.Close();

                reader.Dispose();

                ceLogoConnection.Close();

            }

            catch (System.Data.SqlServerCe.SqlCeException ex)

            {

                ceLogoConnection.Close();

                // On a SqlCeException the error is shown through clsSistem.sqlExceptionGoster and
                // adresNo keeps its empty default.
                clsSistem.sqlExceptionGoster(ex, commandText, "Logo evrak adres bilgisini çekerken hata oluştu!", this.Name);

            }



            return adresNo;

        }



        /// <summary>
        /// Shows the shipping name and both address lines of the matching order in a message box.
        /// The string it returns is the empty value set at the start, because the text read is only
        /// displayed.
        /// </summary>
        private string logoSevkAdresiSoyle(string secilenEvrakSeri, string secilenEvrakSira, string TRCODE)

        {

            string sevkAdresi = "";



            clsIslemler.TabloCekSirketTicariSistem("SEVKADRESIOKU" + secilenEvrakSeri + secilenEvrakSira, "SELECT SA.ADDR1,SA.ADDR2,SA.NAME FROM " + frmGiris.sirketDonemi + frmGiris.calismaDonemi + "ORFICHE FM," + frmGiris.sirketDonemi + "SHIPINFO SA WHERE FM.SHIPINFOREF=SA.LOGICALREF AND FM.FICHENO='" + sqlDegerHazirla(secilenEvrakSeri) + sqlDegerHazirla(secilenEvrakSira) + "' AND FM.TRCODE='" + sqlDegerHazirla(TRCODE) + "'");



            SqlCeConnection ceLogoConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);

            string commandText = "SELECT * FROM SEVKADRESIOKU" + secilenEvrakSeri + secilenEvrakSira;



            try

            {

                ceLogoConnection.Open();

                SqlCeCommand command = new SqlCeCommand(commandText, ceLogoConnection);

                SqlCeDataReader reader = command.ExecuteReader();



                string msj = "";

                if (reader.Read())

                {

                    // The three fields are joined with single spaces; with no matching row the
                    // message box opens with empty text.
                    msj = reader["NAME"].ToString() + " " + reader["ADDR1"].ToString() + " " + reader["ADDR2"].ToString();

                }

                reader.Close();

                reader.Dispose();

                ceLogoConnection.Close();

                MessageBox.Show(msj, "SEVK ADRESI", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);

            }

            catch (System.Data.SqlServerCe.SqlCeException ex)

            {

                ceLogoConnection.Close();

                clsSistem.sqlExceptionGoster(ex, commandText, "Logo evrak adres bilgisini çekerken hata oluştu!", this.Name);

            }



            return sevkAdresi;

        }



        /// <summary>
        /// Reads up to three document-wide discount percentages for the order. Slots with no
        /// matching line stay 0, so one discount line of 5 gives [5, 0, 0].
        /// </summary>
        private float[] logoGenelIskontoCek(string secilenEvrakSeri, string secilenEvrakSira, string TRCODE)

        {

            float[] genelIskonto = new float[3];

            

            // GLOBTRANS=1 with LINETYPE=2 selects the order's document-level discount lines.
            // Unlike the other lookups, the table name here is fixed and is reused for every
            // document.
            clsIslemler.TabloCekSirketTicariSistem("EVRAKISKONTOLARI", "SELECT DISCPER FROM " + frmGiris.sirketDonemi + frmGiris.calismaDonemi + "ORFLINE WHERE ORDFICHEREF=(SELECT LOGICALREF FROM " + frmGiris.sirketDonemi + frmGiris.calismaDonemi + "ORFICHE WHERE FICHENO='" + sqlDegerHazirla(secilenEvrakSeri) + sqlDegerHazirla(secilenEvrakSira) + "' AND TRCODE='" + sqlDegerHazirla(TRCODE) + "') AND GLOBTRANS=1 AND LINETYPE=2");



            SqlCeConnection ceLogoConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);

            string commandText = "SELECT * FROM EVRAKISKONTOLARI";



            try

            {

                ceLogoConnection.Open();

                SqlCeCommand command = new SqlCeCommand(commandText, ceLogoConnection);

                SqlCeDataReader reader = command.ExecuteReader();



                // The index is checked after each store, so values land in slots 0, 1 and 2 and
                // the loop stops before a fourth row could overrun the three-element array.
                int i = 0;

                while (reader.Read())

                {

                    // float.Parse follows the current culture's number format, and only
                    // SqlCeException is caught below, so a parse failure reaches the caller.
                    genelIskonto[i] = float.Parse(reader["DISCPER"].ToString());



                    if (i == 2)

                        break;



                    i += 1;

                }

                reader.Close();

                reader.Dispose();

                ceLogoConnection.Close();

            }

            catch (System.Data.SqlServerCe.SqlCeException ex)

            {

                ceLogoConnection.Close();

                clsSistem.sqlExceptionGoster(ex, commandText, "Logo genel iskonto çekilirken hata oluştu!", this.Name);

            }



            return genelIskonto;

        }

        #endregion Fonksiyonlar

        #region Listeleme Fonksiyonlari

        /// <summary>
        /// Loads every row of EVRAKDETAY3 into lvListe. Column positions matter:
        /// btnSecileniEkle_Click reads series at 1, number at 2, customer code at 3, title at 4 and
        /// item count at 6.
        /// </summary>
        private void Listele()

        {



            SqlCeConnection ceLogoConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);



            try

            {

                ceLogoConnection.Open();

                SqlCeCommand command = new SqlCeCommand("SELECT * FROM EVRAKDETAY3", ceLogoConnection);

                SqlCeDataReader reader = command.ExecuteReader();

                lvListe.Items.Clear();

                int i = 0;

                while (reader.Read())

                {

                    // DoEvents lets the form repaint and react between rows while a long list
                    // loads.
                    Application.DoEvents();

                    ListViewItem liste = new ListViewItem();

                    // The first column is a running row number from 0, not a database key.
                    liste.Text = i.ToString();

                    liste.SubItems.Add(reader["EVRAKSERI"].ToString());

                    liste.SubItems.Add(reader["EVRAKSIRA"].ToString());

                    liste.SubItems.Add(reader["MUSTERIKODU"].ToString());

                    liste.SubItems.Add(reader["UNVAN"].ToString());

                    liste.SubItems.Add(reader["TARIH"].ToString());

                    liste.SubItems.Add(reader["KALEMSAYISI"].ToString());

                    liste.SubItems.Add(reader["SEVKTARIHI"].ToString());

                    liste.SubItems.Add(reader["PROJEKODU"].ToString());

                    liste.SubItems.Add(reader["SEVKADRESI"].ToString());

                    // A placeholder "." fills the last column.
                    liste.SubItems.Add(".");



                    lvListe.Items.Add(liste);



                    i += 1;

                }

                reader.Close();

                reader.Dispose();

                ceLogoConnection.Close();

                lvListe.Focus();

            }

            catch (Exception ex)

            {

                // Any failure is only written to the console and the list may be left partly
                // filled.
                Console.WriteLine(ex.Message.ToString());

                ceLogoConnection.Close();

            }

        }



        /// <summary>
        /// Lists the lines of the control detail table named by tabloKontrolDetay into
        /// lvEvrakDetay, sorted by stock code. An empty series lists all documents' lines;
        /// otherwise only lines of that series and number are shown.
        /// </summary>
        private void Listele2(string evrakSeri, string evrakSira)

        {

            SqlCeConnection ceLogoConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);

            string commandText = "SELECT * FROM " + tabloKontrolDetay + " ORDER BY STOKKODU ASC";



            try

            {

                ceLogoConnection.Open();



                // A null series is not equal to "" and so counts as a filter, and it is then bound
                // as an empty string by the null-coalescing below.
                if (evrakSeri != "")

                {

                    commandText = "SELECT * FROM " + tabloKontrolDetay + " WHERE EVRAKSERI=@EVRAKSERI AND EVRAKSIRA=@EVRAKSIRA ORDER BY STOKKODU ASC";

                }



                SqlCeCommand command = new SqlCeCommand(commandText, ceLogoConnection);

                if (evrakSeri != "")

                {

                    command.Parameters.AddWithValue("@EVRAKSERI", (object)evrakSeri ?? "");

                    command.Parameters.AddWithValue("@EVRAKSIRA", (object)evrakSira ?? "");

                }

                SqlCeDataReader reader = command.ExecuteReader();



                lvEvrakDetay.Items.Clear();



                int i = 0;

                while (reader.Read())

                {

                    Application.DoEvents();

                    ListViewItem liste = new ListViewItem();

                    liste.Text = i.ToString();

                    liste.SubItems.Add(reader["STOKKODU"].ToString());

                    liste.SubItems.Add(reader["STOKADI"].ToString());

                    liste.SubItems.Add(reader["MIKTAR"].ToString());

                    liste.SubItems.Add(reader["TESLIMMIKTAR"].ToString());

                    liste.SubItems.Add(reader["BIRIMKODU"].ToString());

                    liste.SubItems.Add(reader["OZELKOD"].ToString());



                    lvEvrakDetay.Items.Add(liste);



                    i += 1;



                }

                reader.Close();

                reader.Dispose();

                ceLogoConnection.Close();



                lvListe.Focus();

            }

            catch (System.Data.SqlServerCe.SqlCeException ex)

            {

                ceLogoConnection.Close();

                // The exception message is prepended to the command text so both appear in the
                // error display.
                clsSistem.sqlExceptionGoster(ex, ex.Message.ToString() + "\n\n" + commandText, "Sevkiyat detayları listelenirken hata oluştu!", this.Name);

            }

        }



        /// <summary>
        /// Fills lvListeKontrol from the control detail table with quantities, prices and totals.
        /// Rows are colored to show which lines are complete.
        /// </summary>
        private void Listele3()

        {

            SqlCeConnection ceLogoConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);

            string commandText = "SELECT * FROM " + tabloKontrolDetay;

            try

            {

                ceLogoConnection.Open();

                SqlCeCommand command = new SqlCeCommand(commandText, ceLogoConnection);

                SqlCeDataReader reader = command.ExecuteReader();

                lvListeKontrol.Items.Clear();



                int i = 0;

                while (reader.Read())

                {

                    Application.DoEvents();

                    

                    ListViewItem liste = new ListViewItem();

                    liste.Text = reader["ID"].ToString().ToString();

                    liste.SubItems.Add(reader["STOKKODU"].ToString());

                    liste.SubItems.Add(reader["STOKADI"].ToString());

                    liste.SubItems.Add(reader["MIKTAR"].ToString());

                    liste.SubItems.Add(reader["MIKTAR2"].ToString());

                    liste.SubItems.Add(reader["TESLIMMIKTAR"].ToString());

                    liste.SubItems.Add(reader["BIRIMKODU"].ToString());

                    // FIYAT goes through clsFormat.fiyatCevir, while the three totals use
                    // clsFormat.altFiyatCevir, so unit price and totals can be formatted
                    // differently.
                    liste.SubItems.Add(clsFormat.fiyatCevir(reader["FIYAT"].ToString()));

                    liste.SubItems.Add(clsFormat.altFiyatCevir(reader["ARATOPLAM"].ToString()));

                    liste.SubItems.Add(clsFormat.altFiyatCevir(reader["KDVTOPLAMI"].ToString()));

                    liste.SubItems.Add(clsFormat.altFiyatCevir(reader["GENELTOPLAM"].ToString()));

                    liste.SubItems.Add(reader["OZELKOD"].ToString());

                    liste.SubItems.Add(reader["ANABIRIMMIKTAR"].ToString());

                    liste.SubItems.Add(reader["TESLIMANABIRIMMIKTAR"].ToString());

                    liste.SubItems.Add(reader["KALANANABIRIMMIKTAR"].ToString());

                    // A line where MIKTAR equals MIKTAR2 is painted light green; the values are
                    // compared as exact floats after parsing.
                    if (float.Parse(reader["MIKTAR"].ToString()) == float.Parse(reader["MIKTAR2"].ToString()))

                    {

                        liste.BackColor = Color.LightGreen;

                    }

                    // With the second-unit box checked, three more columns are added, so the
                    // column count depends on chkIkinciBirim at load time.
                    if (chkIkinciBirim.Checked)

                    {

                        liste.SubItems.Add(reader["IKINCIBIRIMMIKTAR"].ToString());

                        liste.SubItems.Add(reader["IKINCIBIRIMTESLIMMIKTAR"].ToString());

                        liste.SubItems.Add(reader["IKINCIBIRIMKODU"].ToString());

                        // The second-unit quantities are compared as text, so "5" and "5.0" count
                        // as different. Each matching line pops its own message box while the
                        // reader is still open and turns LawnGreen, overriding the light green set
                        // above.
                        if (reader["IKINCIBIRIMMIKTAR"].ToString() == reader["IKINCIBIRIMTESLIMMIKTAR"].ToString())

                        {

                            MessageBox.Show(reader["STOKADI"].ToString() + " Ürününün Sevk İşlemi 2. Birim Üzerinden Tamamlanmıştır.", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

                            liste.BackColor = Color.LawnGreen;

                        }



                    }

                    lvListeKontrol.Items.Add(liste);

                    i += 1;

                }

                reader.Close();

                reader.Dispose();

                ceLogoConnection.Close();



                lvListe.Focus();

            }

            catch (SqlCeException ex)

            {

                ceLogoConnection.Close();

                clsSistem.sqlExceptionGoster(ex, commandText, "Sipariş listeleme", this.Name);

            }

        }



        /// <summary>
        /// Builds the lvRapor difference report: for each line it compares the quantity still to
        /// deliver with MIKTAR2 and describes the shortfall or excess.
        /// </summary>
        private void Listele4()

        {

            SqlCeConnection ceLogoConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);



            try

            {

                ceLogoConnection.Open();

                SqlCeCommand command = new SqlCeCommand("SELECT * FROM " + tabloKontrolDetay, ceLogoConnection);

                SqlCeDataReader reader = command.ExecuteReader();

                lvRapor.Items.Clear();

                int i = 0;

                while (reader.Read())

                {

                    Application.DoEvents();

                    String Fark = "";

                    float fark_anaMiktar = float.Parse(reader["MIKTAR"].ToString());

                    // Remaining quantity is ordered minus delivered: MIKTAR 10 and TESLIMMIKTAR 4
                    // leave 6.
                    float fark_anaTeslimMiktar = fark_anaMiktar - float.Parse(reader["TESLIMMIKTAR"].ToString());

                    float fark_anaMiktar2 = float.Parse(reader["MIKTAR2"].ToString());

                    // Difference is remaining minus MIKTAR2: with 6 remaining and MIKTAR2 5 it is
                    // 1, reported below as "1 <unit> Ürün Eksik"; MIKTAR2 7 gives -1, reported as
                    // "1 <unit> Ürün Fazla".
                    float fark_anaMiktarFark = fark_anaTeslimMiktar - fark_anaMiktar2;



                    // When the difference is exactly 0 the text stays empty.
                    if (fark_anaMiktarFark > 0)

                    {

                        Fark = fark_anaMiktarFark + " " + reader["BIRIMKODU"].ToString() + " Ürün Eksik";

                    }

                    else if (fark_anaMiktarFark < 0)

                    {

                        Fark = (-1 * fark_anaMiktarFark) + " " + reader["BIRIMKODU"].ToString() + " Ürün Fazla";

                    }



                    // Lines with quantity still remaining are red and fully delivered lines are
                    // green. Lines whose delivered amount exceeds the ordered amount fall in
                    // neither branch and are left out of the report.
                    if (fark_anaTeslimMiktar > 0)

                    {

                        ListViewItem liste = new ListViewItem();

                        liste.Text = reader["STOKKODU"].ToString().ToString();

                        liste.SubItems.Add(reader["STOKADI"].ToString());

                        liste.SubItems.Add(Fark);

                        liste.ForeColor = Color.Red;

                        lvRapor.Items.Add(liste);

                    }

                    else if (fark_anaTeslimMiktar == 0)

                    {

                        ListViewItem liste = new ListViewItem();

                        liste.Text = reader["STOKKODU"].ToString().ToString();

                        liste.SubItems.Add(reader["STOKADI"].ToString());

                        liste.SubItems.Add(Fark);

                        liste.ForeColor = Color.Green;

                        lvRapor.Items.Add(liste);

                    }



                    i += 1;

                }

                reader.Close();

                reader.Dispose();

                ceLogoConnection.Close();

                lvListe.Focus();

            }

            catch (Exception ex)

            {

                Console.WriteLine(ex.Message.ToString());

                ceLogoConnection.Close();

            }

        }



        /// <summary>
        /// Lists the serial-number movements of the selected document joined with stock names from
        /// ARACSTOK into lvListeSeri. The filter is on the form fields for series, number, target
        /// document type and normal/return flag, and null fields are bound as empty strings.
        /// </summary>
        private void serileriListele()

        {

            SqlCeConnection ceLogoConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);



            try

            {

                ceLogoConnection.Open();

                SqlCeCommand command = new SqlCeCommand("SELECT SR.ID,SR.EVRAKSERI,SR.EVRAKSIRA,SR.STOKKODU,S.STOKADI,SR.SERINO FROM STOKHAR_BEDEN_HAREKETLERI SR,ARACSTOK S WHERE SR.STOKKODU=S.STOKKODU AND SR.EVRAKSERI=@EVRAKSERI AND SR.EVRAKSIRA=@EVRAKSIRA AND SR.EVRAKTIPI=@EVRAKTIPI AND SR.NORMALIADE=@NORMALIADE", ceLogoConnection);

                command.Parameters.AddWithValue("@EVRAKSERI", (object)secilenEvrakSeri ?? "");

                command.Parameters.AddWithValue("@EVRAKSIRA", (object)secilenEvrakSira ?? "");

                command.Parameters.AddWithValue("@EVRAKTIPI", (object)donusecekEvrakTipi ?? "");

                command.Parameters.AddWithValue("@NORMALIADE", (object)normalIade ?? "");

                SqlCeDataReader reader = command.ExecuteReader();

                lvListeSeri.Items.Clear();



                int i = 0;

                while (reader.Read())

                {

                    Application.DoEvents();

                    ListViewItem liste = new ListViewItem();

                    liste.Text = reader["ID"].ToString().ToString();

                    liste.SubItems.Add(reader["STOKKODU"].ToString());

                    liste.SubItems.Add(reader["STOKADI"].ToString());

                    liste.SubItems.Add(reader["SERINO"].ToString());

                    lvListeSeri.Items.Add(liste);

                    i += 1;

                }

                reader.Close();

                reader.Dispose();

                ceLogoConnection.Close();

                lvListeSeri.Focus();

            }

            catch (Exception ex)

            {

                Console.WriteLine(ex.Message.ToString());

                ceLogoConnection.Close();

            }

        }

        #endregion Listeleme Fonksiyonlari

        #region Eventler

        /// <summary>
        /// Fills the target-document combo from the source type: SIPARIS can become IRSALIYE or
        /// FATURA, IRSALIYE only FATURA. FATURA has no target and disables saving. Any other text
        /// leaves the combo and button as they were.
        /// </summary>
        private void cmbEvrakTipi_SelectedIndexChanged(object sender, EventArgs e)

        {

            secilenEvrakTipi = cmbEvrakTipi.Text;

            if (secilenEvrakTipi == "SIPARIS")

            {

                cmbDonusecekEvrakTipi.Items.Clear();

                cmbDonusecekEvrakTipi.Items.Add("IRSALIYE");

                cmbDonusecekEvrakTipi.Items.Add("FATURA");

                // Selecting index 0 makes the first target type the default choice.
                cmbDonusecekEvrakTipi.SelectedIndex = 0;

                btnEvrakKaydet.Enabled = true;

            }

            else if (secilenEvrakTipi == "IRSALIYE")

            {

                cmbDonusecekEvrakTipi.Items.Clear();

                cmbDonusecekEvrakTipi.Items.Add("FATURA");

                cmbDonusecekEvrakTipi.SelectedIndex = 0;

                btnEvrakKaydet.Enabled = true;

            }

            else if (secilenEvrakTipi == "FATURA")

            {

                cmbDonusecekEvrakTipi.Items.Clear();

                btnEvrakKaydet.Enabled = false;

            }

        }



        /// <summary>
        /// Moves each selected row of lvListe into lvEvraklar as the document to check, allowing
        /// documents of only one customer per control session.
        /// </summary>
        private void btnSecileniEkle_Click(object sender, EventArgs e)

        {

            for (int i = 0; i < lvListe.Items.Count; i++)

            {

                if (lvListe.Items[i].Selected == true)

                {

                    string selectedEvrakSeri = lvListe.Items[i].SubItems[1].Text;

                    string selectedEvrakSira = lvListe.Items[i].SubItems[2].Text;

                    string selectedMusteriKodu = lvListe.Items[i].SubItems[3].Text;

                    string selectedMusteriUnvan = lvListe.Items[i].SubItems[4].Text;

                    string selectedKalemSayisi = lvListe.Items[i].SubItems[6].Text;



                    // The chosen customer is stored even when the row is rejected below, so these
                    // fields follow the last row looked at.
                    secilenMusteriKodu = selectedMusteriKodu;

                    secilenMusteriUnvan = selectedMusteriUnvan;



                    // Rows with an empty customer code are skipped without a message.
                    if (secilenMusteriKodu != "")

                    {

                        // An empty eklenenMusteriKodu means nothing has been added yet; after the
                        // first add only rows of that same customer pass.
                        if (eklenenMusteriKodu == "" || eklenenMusteriKodu == secilenMusteriKodu)

                        {

                            ListViewItem liste = new ListViewItem();

                            liste.Text = selectedEvrakSeri;

                            liste.SubItems.Add(selectedEvrakSira);

                            liste.SubItems.Add(selectedMusteriKodu);

                            liste.SubItems.Add(selectedMusteriUnvan);

                            liste.SubItems.Add(selectedKalemSayisi);



                            lvEvraklar.Items.Add(liste);

                            eklenenMusteriKodu = selectedMusteriKodu;

                            // Table names are built from the upper-cased series and number: series
                            // "a" with number "123" gives "MA123MASTER" and "DA123DETAY".
                            // Listele2, Listele3 and Listele4 read the detail name.
                            tabloKontrolMaster = "M" + selectedEvrakSeri.ToUpper() + selectedEvrakSira.ToUpper() + "MASTER";

                            tabloKontrolDetay = "D" + selectedEvrakSeri.ToUpper() + selectedEvrakSira.ToUpper() + "DETAY";

                            lvListe.Items.RemoveAt(i);

                            // Hiding the add button and locking the type combos and order-call
                            // button keeps the session tied to this document and its settings.
                            btnSecileniEkle.Visible = false;

                            tabControl1.SelectedIndex = 1;

                            // These fields must be set before btnEvraklariCek_Click and the delete
                            // below, since serileriListele and the delete read them.
                            secilenEvrakSeri = selectedEvrakSeri;

                            secilenEvrakSira = selectedEvrakSira;

                            cmbEvrakTipi.Enabled = false;

                            cmbAlisSatisTipi.Enabled = false;

                            btnSipCagir.Enabled = false;

                            btnEvraklariCek_Click(sender, e);



                            // Clears any serial movement rows already stored for this series and
                            // number, so the document starts with no recorded serials.
                            clsIslemler.sqlCalistir("DELETE FROM STOKHAR_BEDEN_HAREKETLERI WHERE EVRAKSERI='" + sqlDegerHazirla(secilenEvrakSeri) + "' AND EVRAKSIRA='" + sqlDegerHazirla(secilenEvrakSira) + "'", false);

                        }

                        else

                        {

                            MessageBox.Show("Kontrol Evrağına farklı Bir Müşterinin evrağını ekleyemezsiniz.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

                        }

                    }

                }

            }

        }



        /// <summary>
        /// For every selected document in lvEvraklar, shows only that document's lines in
        /// lvEvrakDetay. If the detail list is still empty, btnEvraklariCek_Click runs first.
        /// </summary>
        private void btnEvrakDetay_Click(object sender, EventArgs e)

        {

            for (int i = 0; i < lvEvraklar.Items.Count; i++)

            {

                if (lvEvraklar.Items[i].Selected == true)

                {

                    string evrakSeri = lvEvraklar.Items[i].SubItems[0].Text;

                    string evrakSira = lvEvraklar.Items[i].SubItems[1].Text;

                    if (lvEvrakDetay.Items.Count == 0)

                    {

                        btnEvraklariCek_Click(sender, e);

                    }

                    Listele2(evrakSeri, evrakSira);

                    // Shows the button that restores the unfiltered detail view.
                    btnTumu.Visible = true;

                }

            }

        }



        /// <summary>
        /// Passing empty series and number makes Listele2 drop its filter and list the lines of
        /// every document again.
        /// </summary>
        private void btnTumu_Click(object sender, EventArgs e)

        {

            Listele2("", "");

            btnTumu.Visible = false;

        }



        /// <summary>
        /// Key presses in the barcode box trigger no action in this handler.
        /// </summary>
        private void txtBarkod_KeyPress(object sender, KeyPressEventArgs e)

        {



        }

        #endregion Eventler



    }

}
