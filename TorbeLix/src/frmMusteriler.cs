/*
 * Lists customers from the company's local SQL Server CE database, shows the picked customer's
 * currency, risk limit and balance, and opens the sale, order, return, collection, detail and
 * document dialogs for that customer. Data flows from btnListele_Click through satisNoktasiListele
 * into lvListe, and selecting a row runs ciftTiklaListe, which copies that row's cells into the
 * static fields and then calls musteriBilgileriniYukle to query the rest. The action buttons read
 * those static fields, so a row must be selected before they act, and the fields keep their values
 * across form instances. Data goes to each dialog through its static fields, set before the dialog
 * is built and shown modally.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using System.Data.SqlClient;
using System.Data.SqlServerCe;

namespace TorbeLix
{
    public partial class frmMusteriler : Form
    {
        private String keyString = "";
        private string evrakIslemSifre = "535353";
        /// <summary>
        /// Element 0 is the currency shown beside the risk and balance amounts; it starts as a copy
        /// of the static anaDovizTipi as it stands when this form instance is created.
        /// </summary>
        string[] dovizBilgileri = new string[] { anaDovizTipi, "1" };

        clsEvraklar clsEvraklar = new clsEvraklar();

        public string musteriOzelKodu = "";
        public string musteriIskontoKodu = "";
        public string musteriOzelKoduFiyatListesiIcin = "";
        /// <summary>
        /// These statics are filled from the selected list row and read by the action buttons
        /// below; being static, they outlive this form and other code can read them.
        /// </summary>
        public static string musteriKodu = "";
        public static string musteriUnvan = "";
        public static string satisDursun = "False";
        public static string enlem = "0";
        public static string boylam = "";
        public static int eFaturaMusterisimi = 0;
        public static bool formAcikmi = false;
        public static string resmiGayriResmi = "1";
        public static int musterininOdemeVadesi = 0;
        public static int stokOdemeVadesi = 0;
        public static string uygulamaKampanyaKodu = "";
        public static string uygulamaIskontoKodu = "";
        public static int eFaturMusterisimi = 0;
        public static string anaDovizTipi = "TL";
        DateTime dtpVadeTarihi = DateTime.Today;
        /// <summary>
        /// Set by musteriBilgileriniYukle each time a row is selected; until then each stays 0.
        /// </summary>
        public float riskSiniri = 0;
        public float bakiye = 0;
        public float genelIskonto1 = 0;
        public float genelIskonto2 = 0;
        public float genelIskonto3 = 0;

        public frmMusteriler()
        {
            InitializeComponent();
        }

        private void btnListele_Click_1(object sender, EventArgs e)
        {
        }
     
        private void klavyeAc(object sender, EventArgs e)
        {
        }

        private void txtUnvan_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void txtUnvan_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void klavyeKapat(object sender, EventArgs e)
        {
        }

        private void lvListe_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void btnListele_Click(object sender, EventArgs e)
        {
            // Disabling the button during the load stops a second click from starting another
            // fill, which the Application.DoEvents calls inside the read loop would otherwise let
            // through.
            btnListele.Enabled = false;
            satisNoktasiListele();
            // Column 1 is KODU: width -1 sizes it to its longest value when rows exist, and -2
            // sizes it to its header text when the list is empty.
            if (lvListe.Items.Count > 0)
            {
                lvListe.Columns[1].Width = -1;
            }
            else
            {
                lvListe.Columns[1].Width = -2;
            }

            btnListele.Enabled = true;
        }

        private void satisNoktasiListele()
        {
            // Opened and closed within this call; on an exception the catch closes it, and the
            // list keeps whatever state it had reached.
            SqlCeConnection myConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                myConnection.Open();
                string aranan = "";
                string unvanBarkodKodX = "";
                string sqlString = "";
                // With the check box ticked rows sort by name; otherwise by GIDILDIMI ascending,
                // so false rows come before true ones.
                if (chkUnvan.Checked)
                {
                    unvanBarkodKodX = " M.UNVAN ASC";
                }
                else
                {
                    unvanBarkodKodX = " M.GIDILDIMI ASC";
                }
                // The filter matches a substring of the name or customer code, or the exact
                // barcode; for "123" the parameters become "%123%", "%123%" and "123".
                if (txtUnvan.Text != "")
                {
                    aranan = " AND (M.UNVAN LIKE @unvan OR M.MUSTERIKODU LIKE @kod OR M.BARKOD=@barkod)";
                }
                // When tumMusteriler is 1 every main account (ANACARI=1) is listed; otherwise only
                // rows whose PLASIYERKODU equals the logged-in code. Both queries return at most
                // 100 rows.
                if (PlasiyerBilgileri.tumMusteriler == 1)
                { sqlString = "SELECT TOP(100) M.ID, M.MUSTERIKODU, M.UNVAN,  M.ADRES,  M.DOVIZTURU,  M.SATISDURSUN,  M.GIDILDIMI,M.EFATURA,M.IL,M.ILCE,M.VERGIDAIRESI,M.VERGINUMARASI FROM MUSTERI M WHERE 1=1 AND M.ANACARI=1 " + aranan + " ORDER BY " + unvanBarkodKodX; }
                else
                { sqlString = "SELECT TOP(100) M.ID,  M.MUSTERIKODU,  M.UNVAN,  M.ADRES,  M.DOVIZTURU,  M.SATISDURSUN,M.GIDILDIMI,M.EFATURA,M.IL,M.ILCE,M.VERGIDAIRESI,M.VERGINUMARASI FROM MUSTERI M WHERE M.PLASIYERKODU=@plasiyerKodu" + aranan + " AND M.ANACARI=1 ORDER BY " + unvanBarkodKodX; }
                SqlCeCommand myCommand = new SqlCeCommand(sqlString, myConnection);
                // Parameters are added only when the SQL text names them, so this test must match
                // the one that built the filter clause.
                if (txtUnvan.Text != "")
                {
                    myCommand.Parameters.AddWithValue("@unvan", "%" + txtUnvan.Text + "%");
                    myCommand.Parameters.AddWithValue("@kod", "%" + txtUnvan.Text + "%");
                    myCommand.Parameters.AddWithValue("@barkod", txtUnvan.Text);
                }
                // Paired with the branch above: only the restricted query has @plasiyerKodu, and a
                // null code is sent as an empty string.
                if (PlasiyerBilgileri.tumMusteriler != 1)
                {
                    myCommand.Parameters.AddWithValue("@plasiyerKodu", frmGiris.plasiyerKodu ?? "");
                }
                SqlCeDataReader myReader;
                myReader = myCommand.ExecuteReader();


                // Clearing only after the query ran keeps the old rows if the command throws
                // first.
                lvListe.Items.Clear();
                while (myReader.Read())
                {
                    // Lets the UI repaint and handle input while rows are added, so other event
                    // handlers can run before the loop ends.
                    Application.DoEvents();
                    ListViewItem lvi;
                    lvi = new ListViewItem();

                    // Red text marks rows whose SATISDURSUN is true, the same flag the action
                    // buttons test; gray background marks rows with GIDILDIMI true.
                    if (myReader["SATISDURSUN"].ToString() == "True")
                        lvi.ForeColor = Color.Red;
                    if (myReader["GIDILDIMI"].ToString() == "True")
                    {
                        lvi.BackColor = Color.Gray;
                    }
                    // Cell order is a contract: ID is the item text, then indexes 1 to 10 hold
                    // code, name, address, city, district, tax office, tax number, currency,
                    // SATISDURSUN and EFATURA, matching the column headers; ciftTiklaListe reads
                    // 1, 2, 8, 9 and 10.
                    lvi.Text = myReader["ID"].ToString();
                    lvi.SubItems.Add(myReader["MUSTERIKODU"].ToString());
                    lvi.SubItems.Add(myReader["UNVAN"].ToString());
                    lvi.SubItems.Add(myReader["ADRES"].ToString());
                    lvi.SubItems.Add(myReader["IL"].ToString());
                    lvi.SubItems.Add(myReader["ILCE"].ToString());
                    lvi.SubItems.Add(myReader["VERGIDAIRESI"].ToString());
                    lvi.SubItems.Add(myReader["VERGINUMARASI"].ToString());
                    lvi.SubItems.Add(myReader["DOVIZTURU"].ToString());
                    lvi.SubItems.Add(myReader["SATISDURSUN"].ToString());
                    lvi.SubItems.Add(myReader["EFATURA"].ToString());

                    lvListe.Items.Add(lvi);
                }
                myReader.Close();
                myConnection.Close();
                lvListe.Focus();
            }
            catch (Exception e)
            {
                // Errors go only to the console, so the user sees an empty or unchanged list and
                // no message.
                Console.WriteLine(e.Message.ToString());
                myConnection.Close();
            }
        }

        private void lvListe_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // Fires on every selection change, including when the selection is cleared; then no
            // item is selected and nothing is loaded.
            this.ciftTiklaListe();
        }

        private void ciftTiklaListe()
        {
            // Every selected item is processed in turn, so the statics end up holding the last
            // selected row's values.
            for (int i = 0; i < lvListe.Items.Count; i++)
            {
                if (lvListe.Items[i].Selected == true)
                {
                    string musteriKoduX = "";
                    string musteriUnvanX = "";
                    musteriKoduX = lvListe.Items[i].SubItems[1].Text;
                    musteriUnvanX = lvListe.Items[i].SubItems[2].Text;
                    // Holds SATISDURSUN as text, for example "True" or "False"; the buttons below
                    // allow sale, order and return only for "0" or "False".
                    satisDursun = lvListe.Items[i].SubItems[9].Text;
                    // int.Parse throws FormatException unless the EFATURA cell holds integer text,
                    // and the exception leaves this handler uncaught.
                    eFaturaMusterisimi = int.Parse(lvListe.Items[i].SubItems[10].Text);
                    anaDovizTipi = lvListe.Items[i].SubItems[8].Text;
                    musteriKodu = musteriKoduX;
                    musteriUnvan = musteriUnvanX;
                    musteriBilgileriniYukle(musteriKodu);
                }
            }
        }

        private void musteriBilgileriniYukle(string musteriKodu)
        {
            // RISKSINIRI is converted to text in SQL; the other columns come back as stored and
            // are turned to text or numbers below.
            string sqlString = "SELECT MUSTERIKODU, UNVAN, VERGIDAIRESI, VERGINUMARASI, ADRES, TELEFON,OZELKODU, OZELKOD1,ISKONTOKODU, CONVERT(NVARCHAR,CONVERT(MONEY, RISKSINIRI),1) AS RISKSINIRI, ISKONTOORANI, ISKONTOORANI2, ISKONTOORANI3, ACIKLAMA, ORTALAMAVADE,DOVIZTURU,RESMI,EFATURA,POSTAKODU,ACILISSAATI,KAPANISSAATI,TESLIMSAATI,DEMIRBAS FROM MUSTERI WHERE MUSTERIKODU=@musteriKodu";

            SqlCeConnection myConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);
            // No try block here: a failure opening, querying or parsing propagates to the
            // selection handler.
            myConnection.Open();
            SqlCeCommand myCommand = new SqlCeCommand(sqlString, myConnection);
            myCommand.Parameters.AddWithValue("@musteriKodu", musteriKodu ?? "");
            SqlCeDataReader myReader = myCommand.ExecuteReader();

            // Reset on every call; nothing in this method changes it afterwards.
            resmiGayriResmi = "1";
            if (myReader.Read() == true)
            {
                lblMusteriDovizTipi.Text = myReader["DOVIZTURU"].ToString();
                // An empty DOVIZTURU falls back to anaDovizTipi, which ciftTiklaListe has just set
                // from the same row's currency cell.
                dovizBilgileri[0] = (myReader["DOVIZTURU"].ToString() != "" ? myReader["DOVIZTURU"].ToString() : anaDovizTipi);
                lblMusteriUnvan.Text = myReader["UNVAN"].ToString();
                musteriOzelKodu = myReader["OZELKOD1"].ToString();
                // RISKSINIRI is already text from CONVERT with style 1, for example "12,345.67",
                // so the format string has no effect on it. float.Parse on the next line reads
                // that comma and dot with the invariant culture, whatever the device culture is.
                lblRisk.Text = String.Format("{0:#,##0.00}", myReader["RISKSINIRI"]) + " " + dovizBilgileri[0];
                riskSiniri = float.Parse(myReader["RISKSINIRI"].ToString(), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture);
                // An empty discount becomes "0"; these use the device culture, unlike the
                // invariant parse of the risk limit above, so "5,5" reads as 5.5 where the comma
                // is the decimal separator.
                genelIskonto1 = float.Parse(myReader["ISKONTOORANI"].ToString() != "" ? myReader["ISKONTOORANI"].ToString() : "0");
                genelIskonto2 = float.Parse(myReader["ISKONTOORANI2"].ToString() != "" ? myReader["ISKONTOORANI2"].ToString() : "0");
                genelIskonto3 = float.Parse(myReader["ISKONTOORANI3"].ToString() != "" ? myReader["ISKONTOORANI3"].ToString() : "0");
                // The balance is computed by clsEvrakTek.bakiyeHesapla, not read from this query,
                // and is shown with the currency chosen above.
                bakiye = clsEvrakTek.bakiyeHesapla(musteriKodu);
                lblBakiye.Text = String.Format("{0:#,##0.00}", bakiye) + " " + dovizBilgileri[0];
                musteriIskontoKodu = myReader["ISKONTOKODU"].ToString();
                musteriOzelKoduFiyatListesiIcin = myReader["OZELKODU"].ToString();

                ///// Vade Hesaplanması

                try
                {
                    // If the value can't be parsed, the empty catch skips both lines, so
                    // musterininOdemeVadesi and the due date keep their earlier values.
                    musterininOdemeVadesi = int.Parse(clsEvraklar.degerBosIse(myReader["ORTALAMAVADE"].ToString(), "0"));
                    dtpVadeTarihi = dtpVadeTarihi.AddDays(musterininOdemeVadesi);
                }
                catch { }

                // This flag comes from the detail query; btnSatisYap tests eFaturaMusterisimi, the
                // one taken from the list cell.
                eFaturMusterisimi = int.Parse(myReader["EFATURA"].ToString());
            }
            myReader.Close();
            myConnection.Close();
        }

        private void btnAnaMenu_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnSatisYap_Click(object sender, EventArgs e)
        {
            // Three checks run in order: the e-invoice flag must be 0, the customer must not be
            // locked, and then the configured opening form decides which dialog is used.
            if (eFaturaMusterisimi == 0)
            {
                if ((satisDursun == "0") || satisDursun == "False")
                {
                    // This branch passes the customer code to frmBarkodAcilis without the
                    // empty-code test that the other branch makes.
                    if (PlasiyerBilgileri.acilisFormu == "BARKOD OKUMA")
                    {
                        frmBarkodAcilis.musteriKodu = musteriKodu;
                        frmBarkodAcilis.musteriUnvan = "";

                        // The static fields set just above are read by this dialog; ShowDialog
                        // blocks until it closes.
                        frmBarkodAcilis siparisformu = new frmBarkodAcilis();

                        System.Windows.Forms.Cursor.Current = Cursors.Default;
                        siparisformu.ShowDialog();
                        siparisformu = null;
                    }
                    else
                    {
                        // The three invoice-style buttons set the same fields and differ only in
                        // values: sale uses SATIS, CIKIS, FATURA, NORMAL, FATURAMASTER, STOKHAR;
                        // order uses SIPARIS with SIPARISMASTER and SIPARISDETAY; return uses
                        // ALIS, GIRIS, FATURA, IADE.
                        if (musteriKodu != "")
                        {
                            frmSiparisYeni.ilkAcilismi = true;
                            frmSiparisYeni.musteriKodu = musteriKodu;
                            frmSiparisYeni.alisSatisTipi = "SATIS";
                            frmSiparisYeni.girisCikisTipi = "CIKIS";
                            frmSiparisYeni.evrakTipi = "FATURA";
                            frmSiparisYeni.normalIade = "NORMAL";
                            frmSiparisYeni.tabloMaster = "FATURAMASTER";
                            frmSiparisYeni.tabloDetay = "STOKHAR";
                            frmSiparisYeni.anaDovizTipi = anaDovizTipi;

                            frmSiparisYeni siparisformu = new frmSiparisYeni();

                            System.Windows.Forms.Cursor.Current = Cursors.Default;
                            siparisformu.ShowDialog();
                            siparisformu = null;

                        }
                        else
                        {
                            MessageBox.Show("Müşteri Secmeniz Gerekli.", "...:::Uyarı:::...", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Seçtiğiniz Müşteri Kilitli\nSadece Tahsilat alabilirsiniz!!!", "...:::Uyarı:::...", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                MessageBox.Show("Seçtiğiniz Müşteri E Fatura Müşterisidir Sadece İrsaliye Kesebilirsiniz!!!", "...:::Uyarı:::...", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        private void btnSiparisAl_Click(object sender, EventArgs e)
        {
            // A locked customer reaches no else branch here, so a click does nothing and shows no
            // message.
            if ((satisDursun == "0") || satisDursun == "False")
            {
                if (musteriKodu != "")
                {
                    frmSiparisYeni.ilkAcilismi = true;
                    frmSiparisYeni.musteriKodu = musteriKodu;
                    frmSiparisYeni.alisSatisTipi = "SATIS";
                    frmSiparisYeni.girisCikisTipi = "CIKIS";
                    frmSiparisYeni.evrakTipi = "SIPARIS";
                    frmSiparisYeni.normalIade = "NORMAL";
                    frmSiparisYeni.tabloMaster = "SIPARISMASTER";
                    frmSiparisYeni.tabloDetay = "SIPARISDETAY";
                    frmSiparisYeni.anaDovizTipi = anaDovizTipi;

                    frmSiparisYeni siparisformu = new frmSiparisYeni();

                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                    siparisformu.ShowDialog();
                    siparisformu = null;
                }
                else
                {
                    MessageBox.Show("Müşteri Secmeniz Gerekli.", "...:::Uyarı:::...", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
        }

        private void btnIade_Click(object sender, EventArgs e)
        {
            if ((satisDursun == "0") || satisDursun == "False")
            {
                if (musteriKodu != "")
                {
                    frmSiparisYeni.ilkAcilismi = true;
                    frmSiparisYeni.musteriKodu = musteriKodu;
                    // A return posts as incoming goods (ALIS, GIRIS) against the same invoice
                    // tables a sale uses, marked IADE.
                    frmSiparisYeni.alisSatisTipi = "ALIS";
                    frmSiparisYeni.girisCikisTipi = "GIRIS";
                    frmSiparisYeni.evrakTipi = "FATURA";
                    frmSiparisYeni.normalIade = "IADE";
                    frmSiparisYeni.tabloMaster = "FATURAMASTER";
                    frmSiparisYeni.tabloDetay = "STOKHAR";
                    frmSiparisYeni.anaDovizTipi = anaDovizTipi;

                    frmSiparisYeni siparisformu = new frmSiparisYeni();

                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                    siparisformu.ShowDialog();
                    siparisformu = null;
                }
                else
                {
                    MessageBox.Show("Müşteri Secmeniz Gerekli.", "...:::Uyarı:::...", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                MessageBox.Show("Seçtiğiniz Müşteri Kilitli\nSadece Tahsilat alabilirsiniz!!!", "...:::Uyarı:::...", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        private void btnTahsilat_Click(object sender, EventArgs e)
        {
            if (musteriKodu != "")
            {
                frmTahsilat.evrakTipi = "TAHSILAT";
                frmTahsilat.tipi = "ALIS";
                frmTahsilat.musteriKodu = musteriKodu;

                frmTahsilat siparisformu = new frmTahsilat();


                System.Windows.Forms.Cursor.Current = Cursors.Default;
                siparisformu.ShowDialog();
                siparisformu = null;
                // Clearing the code after the collection dialog means sale, order, return, detail
                // and another collection all ask for a customer again until a row is re-selected.
                musteriKodu = "";
            }
            else
            {
                MessageBox.Show("Müşteri Secmeniz Gerekli.", "...:::Uyarı:::...", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        private void btnDetay_Click(object sender, EventArgs e)
        {
            if (musteriKodu != "")
            {
                frmMusteriDetay frmMusteri = new frmMusteriDetay();
                // The code is assigned after the dialog object is built but before ShowDialog, so
                // it is in place when the form is shown.
                frmMusteriDetay.musteriKodu = musteriKodu;
                frmMusteri.ShowDialog();
                frmMusteri = null;
            }
            else
            {
                MessageBox.Show("Lütfen müşteri seçiniz!", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnEvraklar_Click(object sender, EventArgs e)
        {
            // Opens regardless of whether a customer is selected.
            frmEvrakListe frmEvrakListe = new frmEvrakListe();
            frmEvrakListe.ShowDialog();
            frmEvrakListe = null;
        }
    }

  
}
