/*
 * Builds the read-only view of one stored document. The view is either a collection, a warehouse
 * transfer or a sales, invoice or order document. The constructor stores the keys of the document,
 * and the Load handler uses them. Load shows the header tab plus the one content tab that matches
 * the document type. It also sets the default port, print type and template choices. It then fills
 * the tab's list from the local SQL Server CE database with depoTransferListele, tahsilatListele
 * or evrakBilgileriniDoldur. The two column builders set up the headers for the list views, and
 * the template combo handler reloads the template details whenever the selection changes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TorbeLix
{
    public partial class frmEvrakIncele : Form
    {
        clsEvraklar eLib = new clsEvraklar();
        clsYazdir yLib = new clsYazdir();
        /// <summary>
        /// In this file this instance is used only to convert the three transfer totals through
        /// sayiCevir with four digits.
        /// </summary>
        clsEvrakTek eTek = new clsEvrakTek();
        clsYazdir clsYazdir = new clsYazdir();
        /// <summary>
        /// Lookup helper used by Load and the listing methods. It finds customer title and address,
        /// stock and warehouse names, the customer balance and the grouped line count.
        /// </summary>
        clsEvrakTek clsEvrakTek = new clsEvrakTek();
        /// <summary>
        /// Warehouse codes of the loaded transfer, set by depoTransferListele from the CIKISDEPO
        /// and GIRISDEPO columns. They stay empty when no master row matches or the query fails.
        /// </summary>
        public string kaynakDepoKodu = "", hedefDepoKodu = "";

        /// <summary>
        /// The arguments are copied into fields before InitializeComponent. Load and the listing
        /// methods read these fields as the document key, so they must be set before the form is
        /// shown.
        /// </summary>
        public frmEvrakIncele(string gelenTabloMaster, string gelenTabloDetay,
            string gelenEvrakSeri, string gelenEvrakSira, string gelenEvrakTipi,
            string gelenAlisSatisTipi, string gelenNormalIade, string gelenMusteriKodu)
        {
            tabloDetay = gelenTabloDetay;
            tabloMaster = gelenTabloMaster;
            evrakSeri = gelenEvrakSeri;
            evrakSira = gelenEvrakSira;
            evrakTipi = gelenEvrakTipi;
            alisSatisTipi = gelenAlisSatisTipi;
            normalIade = gelenNormalIade;
            musteriKodu = gelenMusteriKodu;
            InitializeComponent();

        }

        private void frmEvrakIncele_Load(object sender, EventArgs e)
        {
            // When the login form reports "WM", an empty MainMenu is attached to the form.
            if (frmGiris.isletimSistemi == "WM")
            {
                MainMenu mnu = new MainMenu();
                Menu = mnu;
            }
            txtEvrakSeri.Text = evrakSeri;
            txtEvrakSira.Text = evrakSira;
            lblEvrakTipi.Text = evrakTipi;
            lblAlisSatisTipi.Text = alisSatisTipi;
            lblUstKodu.Text = musteriKodu;
            lblNormalIade.Text = normalIade;
            lblMusteriUnvan.Text = clsEvrakTek.musteriKartindanBul(musteriKodu, "UNVAN");
            lblAdres.Text = clsEvrakTek.musteriKartindanBul(musteriKodu, "ADRES");
            // The balance is shown with four decimals. For example, a balance of 1234.5 becomes
            // "1234.5000", with the separator of the current culture.
            lblBakiye.Text = String.Format("{0:0.0000}", clsEvrakTek.bakiyeHesapla(musteriKodu));

            // All four content pages are removed first, and each branch below adds back tpUst plus
            // exactly one page. Because of this, the header page is always first, and only the
            // page for the document type is visible.
            tcAna.Controls.Remove(tpUst);
            tcAna.Controls.Remove(tpSatSip);
            tcAna.Controls.Remove(tpTahsilat);
            tcAna.Controls.Remove(tpDepoTransfer);
            if (evrakTipi == "TAHSILAT")
            {
                tcAna.Controls.Add(tpUst);
                tcAna.Controls.Add(tpTahsilat);
                // Only the exact code "A" is shown as ALACAK. Every other value, including an
                // empty one, is shown as BORÇ.
                if (alisSatisTipi == "A")
                {
                    lblAlisSatisTipi.Text = "ALACAK";
                }
                else
                {
                    lblAlisSatisTipi.Text = "BORÇ";
                }
                // Both Bluetooth ports are offered, and the second one is preselected for
                // collections.
                cmbComPortTahsilat.Items.Add(frmGiris.blueToothPort);
                cmbComPortTahsilat.Items.Add(frmGiris.blueToothPort2);
                cmbYazdirmaTipiTahsilat.Text = frmGiris.yazdirmaTipi;
                cmbComPortTahsilat.Text = frmGiris.blueToothPort2;
                cmbSablon.Text = frmGiris.tahsilatSablon;
                // The printer stored for the salesperson decides which radio button starts
                // checked. An enum value of zero checks Epson before any named type is compared.
                // PIDION1300 and PIDION1500 both map to radioPidion. OKI maps to Epson. M3POS and
                // ARGOX3230B both map to radioArgox. Any type not listed falls back to ADP400.
                if((byte)PlasiyerBilgileri.yazici2==0)
                {
                    radioEpson.Checked = true;
                }
                else if (PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.ADP400)
                {
                    radioAdp400.Checked = true;
                }
                else if (PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.JOLIMARK)
                {
                    radioJolieMark.Checked = true;
                }
                else if (PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.PIDION1300)
                {
                    radioPidion.Checked = true;
                }
                else if (PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.PIDION1500)
                {
                    radioPidion.Checked = true;
                }
                else if (PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.OKI)
                {
                    radioEpson.Checked = true;
                }
                else if (PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.M3POS)
                {
                    radioArgox.Checked = true;
                }
                else if(PlasiyerBilgileri.yazici2== PlasiyerBilgileri.yaziciTipleri.QSPRINTER)
                {
                    radioQSPRINTER.Checked = true;
                }
                else if(PlasiyerBilgileri.yazici2==PlasiyerBilgileri.yaziciTipleri.ARGOX3230B)
                {
                    radioArgox.Checked = true;
                }
                else if(PlasiyerBilgileri.yazici2==PlasiyerBilgileri.yaziciTipleri.EPSONTMU295)
                {
                    radioEPSONTMU295.Checked = true;
                }
                else if(PlasiyerBilgileri.yazici2==PlasiyerBilgileri.yaziciTipleri.WOOSIM)
                {
                    radioWoosimTahsilat.Checked = true;
                }
                else if(PlasiyerBilgileri.yazici2==PlasiyerBilgileri.yaziciTipleri.ZEBRAMZ320)
                {
                    radioButtonMZ320.Checked = true;
                }
                else
                {
                    radioAdp400.Checked = true;
                }
                // The list is filled only after the combos and radio buttons have their defaults.
                tahsilatListele();
            }
            else if (evrakTipi == "DEPOTRANSFER")
            {
                tcAna.Controls.Add(tpUst);
                tcAna.Controls.Add(tpDepoTransfer);
                txtEvrakSeriDepoTransfer.Text = evrakSeri;
                txtEvrakSiraDepoTransfer.Text = evrakSira;
                cmbComPortDepoTransfer.Items.Add(frmGiris.blueToothPort);
                cmbComPortDepoTransfer.Items.Add(frmGiris.blueToothPort2);
                cmbYazdirmaTipiDepoTransfer.Text = frmGiris.yazdirmaTipi;
                cmbComPortDepoTransfer.Text = frmGiris.blueToothPort2;
                // sablonListele fills the combo first. sablonBilgisiYukle then loads the template
                // whose name the combo holds at that moment, and only after the lines are listed
                // is the first entry selected.
                sablonListele(cmbSablonDepoTransfer);
                sablonBilgisiYukle(cmbSablonDepoTransfer.Text);
                depoTransferListele();
                if (cmbSablonDepoTransfer.Items.Count > 0)
                {
                    cmbSablonDepoTransfer.SelectedIndex = 0;
                }
            }
            else
            {
                tcAna.Controls.Add(tpUst);
                tcAna.Controls.Add(tpSatSip);
                // The page title follows the document type. For example, "FATURA" gives "FATURA
                // İçeriği".
                tpSatSip.Text = evrakTipi + " İçeriği";
                evrakBilgileriniDoldur();
                // The template details load here uses the text left in the combo by sablonListele.
                // This happens before the per-type default template name is assigned below.
                sablonListele(cmbSablon);
                sablonBilgisiYukle(cmbSablon.Text);
                cmbYazdirmaTipi.Text = frmGiris.yazdirmaTipi;
                cmbComPort.Items.Add(frmGiris.blueToothPort);
                cmbComPort.Items.Add(frmGiris.blueToothPort2);
                // The first Bluetooth port is chosen only for a FATURA or IRSALIYE with SATIS and
                // NORMAL. Every other combination gets the second port. For example,
                // FATURA/SATIS/NORMAL uses blueToothPort, while SIPARIS or any IADE document uses
                // blueToothPort2.
                if (normalIade == "IADE") /*İADE İŞLEMİ İÇİN*/
                {
                    if (evrakTipi == "FATURA" || evrakTipi == "IRSALIYE")
                    {
                        cmbComPort.Text = frmGiris.blueToothPort2;
                    }
                    else
                    {
                        cmbComPort.Text = frmGiris.blueToothPort2;
                    }
                }
                else
                {
                    if (evrakTipi == "FATURA" || evrakTipi == "IRSALIYE")
                    {
                        if (alisSatisTipi == "SATIS" && normalIade == "NORMAL")
                        {
                            cmbComPort.Text = frmGiris.blueToothPort;
                        }
                        else
                        {
                            cmbComPort.Text = frmGiris.blueToothPort2;
                        }
                    }
                    else
                    {
                        cmbComPort.Text = frmGiris.blueToothPort2;
                    }
                }

                // The default template name comes from the login form for each type. For any other
                // type, the combo keeps the text that sablonListele left.
                if (evrakTipi == "FATURA")
                {
                    cmbSablon.Text = frmGiris.faturaSablon;
                }
                else if (evrakTipi == "IRSALIYE")
                {
                    cmbSablon.Text = frmGiris.irsaliyeSablon;
                }
                else if (evrakTipi == "SIPARIS")
                {
                    cmbSablon.Text = frmGiris.siparisSablon;
                }

                // When resmiGayriResmi is "0", the first template whose name contains "X" replaces
                // the default, and the port is switched to the second one. If no name contains
                // "X", the earlier choices stay.
                if (cmbSablon.Items.Count > 0 && resmiGayriResmi == "0")
                {
                    for (int i=0;i<cmbSablon.Items.Count;i++)
                    {
                        if (cmbSablon.Items[i].ToString().Contains("X"))
                        {
                            cmbSablon.SelectedIndex = i;
                            cmbComPort.Text = frmGiris.blueToothPort2;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills the transfer tab. It lists the detail rows of the document, counts its grouped
        /// lines, and then reads the single master row for the warehouses, date and totals. The
        /// connection object is closed after each part and reopened for the next.
        /// </summary>
        private void depoTransferListele()
        {
            // The list is cleared first, so calling this again replaces the rows instead of
            // appending them.
            lvListeDepoTransfer.Items.Clear();
            System.Data.SqlServerCe.SqlCeConnection cn = new System.Data.SqlServerCe.SqlCeConnection(frmGiris.ceConnStringSirket);
            // The table name comes from the constructor argument, and the key values are bound as
            // parameters. A null key is sent as an empty string, which then matches no row unless
            // stored values are empty.
            string komut = "SELECT * FROM " + tabloDetay + " WHERE EVRAKSERI=@EVRAKSERI AND EVRAKSIRA=@EVRAKSIRA AND TIPI=@TIPI AND MUSTERIKODU=@MUSTERIKODU";
            try
            {
                cn.Open();
                System.Data.SqlServerCe.SqlCeCommand cm = new System.Data.SqlServerCe.SqlCeCommand(komut, cn);
                cm.Parameters.AddWithValue("@EVRAKSERI", evrakSeri ?? "");
                cm.Parameters.AddWithValue("@EVRAKSIRA", evrakSira ?? "");
                cm.Parameters.AddWithValue("@TIPI", alisSatisTipi ?? "");
                cm.Parameters.AddWithValue("@MUSTERIKODU", musteriKodu ?? "");
                System.Data.SqlServerCe.SqlCeDataReader dr = cm.ExecuteReader();
                // Each row becomes 14 values in the order of the columns built by
                // satisSiparisColumnAdd. The stock name is looked up per row through the stock
                // card.
                while (dr.Read())
                {
                    ListViewItem lvi = new ListViewItem();
                    lvi.Text = dr["STOKKODU"].ToString();
                    lvi.SubItems.Add(clsEvrakTek.stokKartindanBul(dr["STOKKODU"].ToString(), "STOKADI"));
                    lvi.SubItems.Add(dr["MIKTAR"].ToString());
                    lvi.SubItems.Add(dr["BIRIMKODU"].ToString());
                    lvi.SubItems.Add(dr["FIYAT"].ToString());
                    lvi.SubItems.Add(dr["BIRIMFIYAT"].ToString());
                    lvi.SubItems.Add(dr["ISKONTO1"].ToString());
                    lvi.SubItems.Add(dr["ISKONTO2"].ToString());
                    lvi.SubItems.Add(dr["ISKONTO3"].ToString());
                    lvi.SubItems.Add(dr["ISKONTO4"].ToString());
                    lvi.SubItems.Add(dr["ISKONTOM"].ToString());
                    lvi.SubItems.Add(dr["ARATOPLAM"].ToString());
                    lvi.SubItems.Add(dr["KDVTOPLAMI"].ToString());
                    lvi.SubItems.Add(dr["GENELTOPLAM"].ToString());
                    lvListeDepoTransfer.Items.Add(lvi);
                }
                dr.Close();
                cn.Close();
            }
            catch
            {
                // An exception closes the connection with no message. The list keeps the rows read
                // before the failure, and the method carries on to the line count and the master
                // query.
                cn.Close();
            }
            // The grouped line count runs even when the detail query failed, and it uses its own
            // access through clsEvrakTek.
            faturaKacKalemGruplu = clsEvrakTek.evrakKalemSayisiGruplu(tabloDetay, evrakSeri, evrakSira, evrakTipi, alisSatisTipi, normalIade);
            // The master row is filtered with the literal type 'DAT', while the detail rows above
            // are filtered with alisSatisTipi.
            komut = "SELECT * FROM "+tabloMaster+" WHERE EVRAKSERI=@EVRAKSERI AND EVRAKSIRA=@EVRAKSIRA AND TIPI='DAT' AND MUSTERIKODU=@MUSTERIKODU";
            try
            {
                cn.Open();
                System.Data.SqlServerCe.SqlCeCommand cm = new System.Data.SqlServerCe.SqlCeCommand(komut, cn);
                cm.Parameters.AddWithValue("@EVRAKSERI", evrakSeri ?? "");
                cm.Parameters.AddWithValue("@EVRAKSIRA", evrakSira ?? "");
                cm.Parameters.AddWithValue("@MUSTERIKODU", musteriKodu ?? "");
                System.Data.SqlServerCe.SqlCeDataReader dr = cm.ExecuteReader();
                // Only the first matching master row is read. If there is none, the labels, totals
                // and warehouse codes keep their earlier values.
                if (dr.Read())
                {
                    // The label shows the warehouse name from depoAdiBul, while the raw code is
                    // kept in kaynakDepoKodu and hedefDepoKodu for later use.
                    lblKaynakDepo.Text = clsEvrakTek.depoAdiBul(dr["CIKISDEPO"].ToString());
                    kaynakDepoKodu = dr["CIKISDEPO"].ToString();
                    hedefDepoKodu = dr["GIRISDEPO"].ToString();
                    lblHedefDepo.Text = clsEvrakTek.depoAdiBul(dr["GIRISDEPO"].ToString());
                    lblTarihDepoTransfer.Text = String.Format("{0:yyyy-MM-dd HH:mm:ss}", dr["TARIH"]);
                    // sayiCevir receives the column's text as read, together with 4, and its
                    // result is shown.
                    txtAraToplamDepoTransfer.Text = eTek.sayiCevir(String.Format("{0:0.0000}", dr["ARATOPLAM"].ToString()),4);
                    txtKdvToplamDepoTransfer.Text = eTek.sayiCevir(String.Format("{0:0.0000}", dr["KDVTOPLAM"].ToString()),4);
                    txtGenelToplamDepoTransfer.Text = eTek.sayiCevir(String.Format("{0:0.0000}", dr["GENELTOPLAM"].ToString()),4);
                }
                dr.Close();
                cn.Close();
            }
            catch
            {
                cn.Close();
            }
        }

        /// <summary>
        /// Lists the account movements linked to this document and shows their net total. The net
        /// total is the sum of ALACAK minus BORC over all rows.
        /// </summary>
        private void tahsilatListele()
        {
            // The net is added up in single precision. For example, rows with ALACAK 100 and BORC
            // 0, then ALACAK 0 and BORC 30, give 70, which is shown as "70.00".
            float toplamBorcAlacak = 0;
            String komut = "SELECT * FROM CARIHAREKETLER WHERE FATURAEVRAKSERI=@FATURAEVRAKSERI AND FATURAEVRAKSIRA=@FATURAEVRAKSIRA AND EVRAKTIPI=@EVRAKTIPI AND MUSTERIKODU=@MUSTERIKODU";
            System.Data.SqlServerCe.SqlCeConnection cn = new System.Data.SqlServerCe.SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                cn.Open();
                System.Data.SqlServerCe.SqlCeCommand cm = new System.Data.SqlServerCe.SqlCeCommand(komut, cn);
                cm.Parameters.AddWithValue("@FATURAEVRAKSERI", evrakSeri ?? "");
                cm.Parameters.AddWithValue("@FATURAEVRAKSIRA", evrakSira ?? "");
                cm.Parameters.AddWithValue("@EVRAKTIPI", evrakTipi ?? "");
                cm.Parameters.AddWithValue("@MUSTERIKODU", musteriKodu ?? "");
                System.Data.SqlServerCe.SqlCeDataReader dr = cm.ExecuteReader();
                while (dr.Read())
                {
                    ListViewItem lvi = new ListViewItem();
                    // The description goes in the first column and the amount shown is ALACAK
                    // only. BORC counts toward the total but is not displayed.
                    lvi.Text = dr["ACIKLAMA"].ToString();
                    lvi.SubItems.Add(dr["ALACAK"].ToString());
                    lvi.SubItems.Add(dr["HAREKETTURU"].ToString());
                    // The transaction and due dates are formatted as day.month.year, for example
                    // "05.03.2024".
                    lvi.SubItems.Add(String.Format("{0:dd.MM.yyyy}", dr["TARIH"]));
                    lvi.SubItems.Add(String.Format("{0:dd.MM.yyyy}", dr["VADE"]));
                    lvi.SubItems.Add(dr["ACIKLAMA2"].ToString());
                    lvi.SubItems.Add(dr["CEKNO"].ToString());
                    lvi.SubItems.Add(dr["BANKA"].ToString());
                    lvi.SubItems.Add(dr["KASAKODU"].ToString());
                    lvi.SubItems.Add(dr["PORTFOYNO"].ToString());
                    lvListeTahsilat.Items.Add(lvi);
                    // float.Parse uses the device culture, so the stored text must match its
                    // decimal separator. A value that cannot be parsed, including an empty one,
                    // jumps to the catch. In that case the rows added so far remain, the total
                    // box is not updated and the error is shown.
                    toplamBorcAlacak += float.Parse(dr["ALACAK"].ToString()) - float.Parse(dr["BORC"].ToString());
                }
                // The total is rounded to two decimals for display, and it is written only if
                // every row parsed.
                txtTahsilatToplam.Text = String.Format("{0:0.00}", toplamBorcAlacak);
                dr.Close();
                cn.Close();
            }
            catch (Exception ex)
            {
                cn.Close();
                // The message warns that the list and total may be partial, and it adds the
                // exception text.
                MessageBox.Show("Tahsilatlar okunurken hata oluştu, liste ve toplam eksik olabilir.\n" + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Rebuilds the 14 headers for the transfer and sales list, in the order
        /// depoTransferListele adds values. Stock code, name, quantity, unit, price and unit price
        /// come first, then five discounts, then subtotal, VAT and grand total. The fifth discount
        /// header holds ISKONTOM. The widths add up to 780 pixels, and numeric columns are
        /// right-aligned.
        /// </summary>
        private void satisSiparisColumnAdd(ListView lv)
        {
            // Clearing first lets the method be called again without doubling the headers.
            lv.Columns.Clear();
            ColumnHeader ch1 = new ColumnHeader();
            ch1.Text = "St Kod";
            ch1.Width = 40;
            ch1.TextAlign = HorizontalAlignment.Left;
            lv.Columns.Add(ch1);
            ColumnHeader ch2 = new ColumnHeader();
            ch2.Text = "Stok Adı";
            ch2.Width = 140;
            ch2.TextAlign = HorizontalAlignment.Left;
            lv.Columns.Add(ch2);
            ColumnHeader ch3 = new ColumnHeader();
            ch3.Text = "Miktar";
            ch3.Width = 40;
            ch3.TextAlign = HorizontalAlignment.Right;
            lv.Columns.Add(ch3);
            ColumnHeader ch4 = new ColumnHeader();
            ch4.Text = "Birim";
            ch4.Width = 50;
            ch4.TextAlign = HorizontalAlignment.Left;
            lv.Columns.Add(ch4);
            ColumnHeader ch5 = new ColumnHeader();
            ch5.Text = "Fiyat";
            ch5.Width = 60;
            ch5.TextAlign = HorizontalAlignment.Right;
            lv.Columns.Add(ch5);
            ColumnHeader ch6 = new ColumnHeader();
            ch6.Text = "Birim Fyt";
            ch6.Width = 60;
            ch6.TextAlign = HorizontalAlignment.Right;
            lv.Columns.Add(ch6);
            ColumnHeader ch7 = new ColumnHeader();
            ch7.Text = "Isk 1";
            ch7.Width = 40;
            ch7.TextAlign = HorizontalAlignment.Right;
            lv.Columns.Add(ch7);
            ColumnHeader ch8 = new ColumnHeader();
            ch8.Text = "Isk 2";
            ch8.Width = 40;
            ch8.TextAlign = HorizontalAlignment.Right;
            lv.Columns.Add(ch8);
            ColumnHeader ch9 = new ColumnHeader();
            ch9.Text = "Isk 3";
            ch9.Width = 40;
            ch9.TextAlign = HorizontalAlignment.Right;
            lv.Columns.Add(ch9);
            ColumnHeader ch10 = new ColumnHeader();
            ch10.Text = "Isk 4";
            ch10.Width = 40;
            ch10.TextAlign = HorizontalAlignment.Right;
            lv.Columns.Add(ch10);
            ColumnHeader ch11 = new ColumnHeader();
            ch11.Text = "Isk 5";
            ch11.Width = 40;
            ch11.TextAlign = HorizontalAlignment.Right;
            lv.Columns.Add(ch11);
            ColumnHeader ch12 = new ColumnHeader();
            ch12.Text = "Ara Top.";
            ch12.Width = 60;
            ch12.TextAlign = HorizontalAlignment.Right;
            lv.Columns.Add(ch12);
            ColumnHeader ch13 = new ColumnHeader();
            ch13.Text = "Kdv Top.";
            ch13.Width = 60;
            ch13.TextAlign = HorizontalAlignment.Right;
            lv.Columns.Add(ch13);
            ColumnHeader ch14 = new ColumnHeader();
            ch14.Text = "Genel Top.";
            ch14.Width = 70;
            ch14.TextAlign = HorizontalAlignment.Right;
            lv.Columns.Add(ch14);
        }

        /// <summary>
        /// Rebuilds five headers for the collection list, 340 pixels wide in total. The amount
        /// header is right-aligned and the others are left-aligned.
        /// </summary>
        private void tahsilatColumnAdd(ListView lv)
        {
            lv.Columns.Clear();
            ColumnHeader ch1 = new ColumnHeader();
            ch1.Text = "Tipi";
            ch1.Width = 70;
            ch1.TextAlign = HorizontalAlignment.Left;
            lv.Columns.Add(ch1);
            ColumnHeader ch2 = new ColumnHeader();
            ch2.Text = "Tutar";
            ch2.Width = 60;
            ch2.TextAlign = HorizontalAlignment.Right;
            lv.Columns.Add(ch2);
            ColumnHeader ch3 = new ColumnHeader();
            ch3.Text = "A/B";
            ch3.Width = 30;
            ch3.TextAlign = HorizontalAlignment.Left;
            lv.Columns.Add(ch3);
            ColumnHeader ch4 = new ColumnHeader();
            ch4.Text = "Vade Tarihi";
            ch4.Width = 80;
            ch4.TextAlign = HorizontalAlignment.Left;
            lv.Columns.Add(ch4);
            ColumnHeader ch5 = new ColumnHeader();
            ch5.Text = "Açıklama";
            ch5.Width = 100;
            ch5.TextAlign = HorizontalAlignment.Left;
            lv.Columns.Add(ch5);
        }

        /// <summary>
        /// Reloads the template details each time the selected sales template changes. This
        /// includes a selection made by code, such as the "X" template chosen in Load.
        /// </summary>
        private void cmbSablon_SelectedIndexChanged(object sender, EventArgs e)
        {
            sablonBilgisiYukle(cmbSablon.Text);
        }

    }
}
