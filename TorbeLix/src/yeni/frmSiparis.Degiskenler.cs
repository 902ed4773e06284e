/*
 * Holds the order form's shared static settings and a set of its event handlers. Because every
 * field is static, all frmSiparis instances and other forms read and write the same values, and
 * the values outlive a closed form. The stock and price lookups let the user choose
 * WebServisUrlDis (Yes) or WebServisUrlIc (No), test the connection and then show the result.
 * Enter keys move focus through the txtIskonto boxes and end in the add handler. A timer copies
 * the position from the source that matches the configured gpsTipi and stops itself once a fix is
 * accepted. Closing the form clears the document identity fields.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TorbeLix.yeni
{
	public partial class frmSiparis : System.Windows.Forms.Form
	{
        public static bool klavyeDurumu = false;
        /// <summary>
        /// The five kdvOrani values start at fixed defaults. A change made anywhere applies to
        /// every frmSiparis and is kept after the form closes.
        /// </summary>
        public static float kdvOrani1 = 1, kdvOrani2 = 8, kdvOrani3 = 18, kdvOrani4 = 20, kdvOrani5 = 0;

        #region Fatura değişkenleri
        /// <summary>
        /// All of these start at zero. Being static, they keep whatever an earlier document set
        /// until something assigns them again.
        /// </summary>
        public static int maxSatir = 0;
        public static int maxStun = 0;
        public static int maxKacKalem = 0;
        public static int uzunKarakterSayisi = 0;
        public static int kisaKarakterSayisi = 0;
        public static int ilkSayfaBoslugu = 0;
        public static int faturaKacKalemGruplu = 0;
        #endregion

        /// <summary>
        /// musteriKodu is the customer passed to the last-selling-price lookup in
        /// btnFiyatSorgu_Click. gelenMusteriKodu is cleared when the form closes.
        /// </summary>
        public static string musteriKodu = "";
        public static string gelenMusteriKodu = "";
        public static string evrakTipi = "";
        /// <summary>
        /// tipi is inserted into the title of the price query dialog.
        /// </summary>
        public static string tipi = "";
        public static string normalIade = "";

        public static string tabloMaster = "";
        public static string tabloDetay = "";

        /// <summary>
        /// Both currency codes start with the same value, so the customer's currency equals the
        /// main one until one of them is changed.
        /// </summary>
        public static string anaDovizTipi = "TL";
        public static string cariDovizTipi = "TL";

        /// <summary>
        /// These flags are private but static, so they are shared by all instances of the form and
        /// are not reset when a new instance is created.
        /// </summary>
        private static bool aktarildi = false;
        private static bool iptal = false;
        private static bool evrakKaydedildiMi = false;

        /// <summary>
        /// Shows the quantity of the typed stock code in the depot picked in cmbDepoKodu. Nothing
        /// happens unless frmGiris.ticariSistem matches the checked value and a stock code is
        /// entered. Yes uses WebServisUrlDis, No uses WebServisUrlIc, and Cancel does nothing. In
        /// both paths the query runs only after baglantiTesti returns true; otherwise a connection
        /// message is shown.
        /// </summary>
        private void btnUzakSorgula_Click(object sender, System.EventArgs e)
        {
            if (frmGiris.ticariSistem == "LOGO")
            {
                if (txtStokKodu.Text != "")
                {
                    DialogResult d = MessageBox.Show(txtStokKodu.Text + " nolu stok depodan sorgulanacaktır. Eğer evet i seçerseniz internetten, hayır ı seçerseniz merkezden sorgulanır. Sorguyu iptal için iptal tuşuna basınız.", "Depodaki Miktar Sorgulama", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                    if (d == DialogResult.Yes)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        // Only the Yes path is wrapped in try/catch. Any exception from creating
                        // the client, testing the connection or running the query ends in one
                        // generic message.
                        try
                        {
                        WS.Service1 client = new TorbeLix.WS.Service1();
                        client.Url = frmGiris.WebServisUrlDis;
                        if (client.baglantiTesti())
                        {
                            // The query takes the database, company period and working period from
                            // TicariSistem, plus the depot and the stock code. The result is
                            // turned into text before it is shown.
                            string miktar = client.logoDepodakiMiktar(TicariSistem.db, TicariSistem.sirketDonemi, TicariSistem.calismaDonemi, cmbDepoKodu.Text, txtStokKodu.Text).ToString();
                            miktar = String.Format("{0:#,##0.00000}", miktar);
                            MessageBox.Show("Depodaki Miktar: " + miktar);
                            client = null;
                        }
                        else MessageBox.Show("MERKEZ ILE BAGLANTI SAGLANAMADI");
                        }
                        catch
                        {
                            MessageBox.Show("Veri Sorgulanamadı");
                        }
                        // The cursor is restored after the try/catch, so the wait cursor is
                        // cleared whether the query succeeded or threw.
                        Cursor.Current = Cursors.Default;
                    }
                    else if (d == DialogResult.No)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        // Runs the same query as the Yes branch, but against WebServisUrlIc.
                        WS.Service1 client = new TorbeLix.WS.Service1();
                        client.Url = frmGiris.WebServisUrlIc;
                        if (client.baglantiTesti())
                        {
                            string miktar = client.logoDepodakiMiktar(TicariSistem.db, TicariSistem.sirketDonemi, TicariSistem.calismaDonemi, cmbDepoKodu.Text, txtStokKodu.Text).ToString();
                            miktar = String.Format("{0:#,##0.00000}", miktar);
                            MessageBox.Show("Depodaki Miktar: " + miktar);
                        }
                        else MessageBox.Show("MERKEZ ILE BAGLANTI SAGLANAMADI");
                        Cursor.Current = Cursors.Default;
                    }
                }
            }
        }



        /// <summary>
        /// One KeyPress handler serves the five txtIskonto boxes and chooses the next step by the
        /// sender's Name, so a renamed box drops out of the chain. Enter (character 13) moves focus
        /// from box 1 to 2, 3, 4 and 5. Enter in box 5 calls btnEkle_Click with that box as sender.
        /// Other keys pass through unchanged.
        /// </summary>
        private void txtIskonto_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                // Casting sender to TextBox assumes the handler is attached only to text boxes;
                // any other sender would throw here.
                switch (((TextBox)sender).Name)
                {
                    case "txtIskonto1":
                        txtIskonto2.Focus();
                        break;
                    case "txtIskonto2":
                        txtIskonto3.Focus();
                        break;
                    case "txtIskonto3":
                        txtIskonto4.Focus();
                        break;
                    case "txtIskonto4":
                        txtIskonto5.Focus();
                        break;
                    case "txtIskonto5":
                        btnEkle_Click(sender, e);
                        break;
                }
            }
        }

        /// <summary>
        /// Jumps straight to tab index 5 of tcAna, so reordering the tabs changes where this button
        /// lands.
        /// </summary>
        private void btnToplamaGit_Click(object sender, System.EventArgs e)
        {
            tcAna.SelectedIndex = 5;
        }

        /// <summary>
        /// Jumps to tab index 1 of tcAna; this depends on the tab order in the same way.
        /// </summary>
        private void btnUruneGit_Click(object sender, System.EventArgs e)
        {
            tcAna.SelectedIndex = 1;
        }

        /// <summary>
        /// Only Enter starts stokAra with the typed text and the STOKKODU mode, so typing does not
        /// start a lookup for every character.
        /// </summary>
        private void txtStokKodu_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                string _stokKodu = txtStokKodu.Text;
                stokAra(_stokKodu, "STOKKODU");
            }
        }

        /// <summary>
        /// Blank text becomes "0" before the keyboard closes, so code that reads txtKdv later
        /// always finds a value.
        /// </summary>
        private void txtKdv_LostFocus(object sender, System.EventArgs e)
        {
            if (txtKdv.Text == "")
            {
                txtKdv.Text = "0";
            }
            klavyeKapat(sender, e);
        }

        /// <summary>
        /// Works as a pair with txtKdv_LostFocus: gaining focus opens the keyboard through
        /// klavyeAc, and losing focus closes it through klavyeKapat.
        /// </summary>
        private void txtKdv_GotFocus(object sender, System.EventArgs e)
        {
            klavyeAc(sender, e);
        }

        /// <summary>
        /// Uses the same checks and the same Yes/No/Cancel choice as btnUzakSorgula_Click. It
        /// fetches this stock's last selling price to musteriKodu and its last purchase price. The
        /// selling price is parsed as a float and written to txtFiyat through clsFormat.fiyatCevir
        /// before both prices are shown, so the query also fills the price field. Both branches
        /// catch any failure with one generic message.
        /// </summary>
        private void btnFiyatSorgu_Click(object sender, System.EventArgs e)
        {
            if (frmGiris.ticariSistem == "LOGO")
            {
                if (txtStokKodu.Text != "")
                {
                    DialogResult d = MessageBox.Show(txtStokKodu.Text + " nolu stok depodan sorgulanacaktır. Eğer evet i seçerseniz internetten, hayır ı seçerseniz merkezden sorgulanır. Sorguyu iptal için iptal tuşuna basınız.", "Son " + tipi + " Fiyatı Sorgulama", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                    if (d == DialogResult.Yes)
                    {
                        try
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            WS.Service1 client = new TorbeLix.WS.Service1();
                            client.Url = frmGiris.WebServisUrlDis;
                            if (client.baglantiTesti())
                            {
                                string fiyat = client.logoStokSonSatisFiyatiMusteri(txtStokKodu.Text, musteriKodu).ToString();
                                // float.Parse without a culture argument uses the current culture,
                                // so the returned text must use that culture's decimal separator.
                                // Otherwise it throws into the catch below, and txtFiyat keeps its
                                // old value.
                                txtFiyat.Text = clsFormat.fiyatCevir(float.Parse(fiyat));
                                fiyat = String.Format("{0:#,##0.00000}", fiyat);
                                string alisFiyati = client.logoStokSonAlisFiyati(txtStokKodu.Text).ToString();
                                alisFiyati = String.Format("{0:#,##0.00000}", alisFiyati);
                                MessageBox.Show("Müşteriye Son Satış Fiyatı: " + fiyat + "\nSon Alış Fiyatı: " + alisFiyati);
                                client = null;
                            }
                            else MessageBox.Show("MERKEZ ILE BAGLANTI SAGLANAMADI");
                            Cursor.Current = Cursors.Default;
                        }
                        catch
                        {
                            MessageBox.Show("Veri Sorgulanamadı");
                        }
                    }
                    else if (d == DialogResult.No)
                    {
                        try
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            WS.Service1 client = new TorbeLix.WS.Service1();
                            client.Url = frmGiris.WebServisUrlIc;
                            if (client.baglantiTesti())
                            {
                                string fiyat = client.logoStokSonSatisFiyatiMusteri(txtStokKodu.Text, musteriKodu).ToString();
                                txtFiyat.Text = clsFormat.fiyatCevir(float.Parse(fiyat));
                                fiyat = String.Format("{0:#,##0.00000}", fiyat);
                                string alisFiyati = client.logoStokSonAlisFiyati(txtStokKodu.Text).ToString();
                                alisFiyati = String.Format("{0:#,##0.00000}", alisFiyati);
                                MessageBox.Show("Müşteriye Son Satış Fiyatı: " + fiyat + "\nSon Alış Fiyatı: " + alisFiyati);
                                client = null;
                            }
                            else MessageBox.Show("MERKEZ ILE BAGLANTI SAGLANAMADI");
                            Cursor.Current = Cursors.Default;
                        }
                        catch
                        {
                            MessageBox.Show("Veri Sorgulanamadı");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Changing the box moves focus back to txtBarkod, so scanning can go on without a tap.
        /// </summary>
        private void cbSeriOkuma_CheckStateChanged(object sender, System.EventArgs e)
        {
            txtBarkod.Focus();
        }

        /// <summary>
        /// A click selects the whole row of the current cell. The VisibleRowCount check keeps an
        /// empty grid from reaching CurrentCell.
        /// </summary>
        private void dgTahsilat_Click(object sender, System.EventArgs e)
        {
            if (dgTahsilat.VisibleRowCount > 0)
            {
                dgTahsilat.Select(dgTahsilat.CurrentCell.RowNumber);
            }
        }

        /// <summary>
        /// Despite its name, this handler reports on chkAnaBirim.Checked. Checked means added items
        /// follow the main unit; unchecked means they follow the selected unit.
        /// </summary>
        private void chkUzerineEklesin_CheckStateChanged(object sender, System.EventArgs e)
        {
            if (chkAnaBirim.Checked)
            {
                MessageBox.Show("Eklediğiniz ürünler Ana Birimi Esas alınarak eklenecektir.");
            }
            else MessageBox.Show("Eklediğiniz ürünler Seçitiğiniz Birim Esas alınarak eklenecektir.");
        }

        /// <summary>
        /// Only shows a message. Checked means additions go on top of existing lines; unchecked
        /// means each addition gets its own line.
        /// </summary>
        private void chkUzerineEklensin_CheckStateChanged(object sender, System.EventArgs e)
        {
            if (chkUzerineEklensin.Checked)
            {
                MessageBox.Show("Eklediğiniz ürünler Üzerine eklenecektir.");
            }
            else MessageBox.Show("Eklediğiniz ürünler tek tek satır satır eklenecektir.");
        }

        /// <summary>
        /// The second exit button passes the same sender and arguments to btnEvrakKapat_Click.
        /// </summary>
        private void btnCikis2_Click(object sender, System.EventArgs e)
        {
		
            btnEvrakKapat_Click(sender,e);

        }

        /// <summary>
        /// The position is stored in static fields. Both coordinates start as "0" and uyduSayisi as
        /// "1", and timer1_Tick overwrites them on each tick until a fix is accepted.
        /// </summary>
        public static string strEnlem = "0";
        public static string strBoylam = "0";
        public static string uyduSayisi = "1";
        /// <summary>
        /// On each tick, copies latitude, longitude and satellite count from the source that
        /// matches PlasiyerBilgileri.gpsTipi. The STANDART type reads its coordinates from frmGiris
        /// and always sets one satellite. Any other type keeps the previous values. The timer turns
        /// itself off once the latitude is neither empty nor "0" and the satellite count is above
        /// zero.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {

            if (PlasiyerBilgileri.gpsTipi == TorbeLix.PlasiyerBilgileri.gpsTipleri.CN50)
            {
                // Cihaz cn50 ise
                strEnlem = frmGPS.okunanEnlem;
                strBoylam = frmGPS.okunanBoylam;
                uyduSayisi = frmGPS.bulunanUyduSayisi;
            }
            else if (PlasiyerBilgileri.gpsTipi == TorbeLix.PlasiyerBilgileri.gpsTipleri.PIDION1300)
            {
                // Cihaz Pidion1300 ise
                strEnlem = frmPidionGPS.Latitude;
                strBoylam = frmPidionGPS.Longitude;
                uyduSayisi = frmPidionGPS.bulunanUyduSayisi;
            }
            else if (PlasiyerBilgileri.gpsTipi == TorbeLix.PlasiyerBilgileri.gpsTipleri.PIDION6000)
            {
                // Cihaz Pidion6000 ise
                strEnlem = frmPidionGPS.Latitude;
                strBoylam = frmPidionGPS.Longitude;
                uyduSayisi = frmPidionGPS.bulunanUyduSayisi;
            }
            else if (PlasiyerBilgileri.gpsTipi == TorbeLix.PlasiyerBilgileri.gpsTipleri.STANDART)
            {
                // Cihaz standart ise
                strEnlem = frmGiris.Latitude;
                strBoylam = frmGiris.Longitude;
                uyduSayisi = "1";
            }

            // An empty or "0" latitude means there is no fix yet, so the timer keeps running. For
            // example, latitude "40.9" with satellite count "0" also keeps it running.
            if (strEnlem != "")
            {
                if (strEnlem != "0")
                {
                    // uyduSayisi must be integer text for Int32.Parse. For STANDART it is always
                    // "1", so that device type stops at the first latitude that is not "0".
                    if (Int32.Parse(uyduSayisi) > 0)
                    {
                        timer1.Enabled = false;
                    }
                }
            }
        }


        /// <summary>
        /// Clears the document identity fields in one chained assignment. They are static, so
        /// without this the next frmSiparis would start with the previous document's values.
        /// </summary>
        private void frmSiparis_Closing(object sender, CancelEventArgs e)
        {
            normalIade = evrakSira = gelenMusteriKodu = evrakTipi = evrakSeri = "";
        }
    }
}
