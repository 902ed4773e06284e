/*
 * Lists the vehicle stock held in the salesperson's exit depot in the end-of-day list view, and
 * prints the current report on the configured printer. A successful listing leaves TIPI set to
 * "STOK", and the print handler passes TIPI to a printer-specific routine. Printing therefore
 * works only after a listing, and a database error during listing clears TIPI again.
 */
#region
using System;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using System.Data.SqlServerCe;
#endregion

namespace TorbeLix
{
    public partial class frmSatisTahsilatRaporu : System.Windows.Forms.Form
    {
        private void gunSonuAracStoguListele()
        {
            // Set before the query so that a successful listing leaves the report type ready for
            // printing.
            TIPI = "STOK";
            gunSonuStokColumnAdd(lvListeGunSonu);

            SqlCeConnection ceConn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                ceConn.Open();

                string sqlString;

                //normal gunSonu Listesi
                sqlString = "SELECT STOKKODU, STOKADI, YUKLENENMIKTAR AS YUKLENEN, (YUKLENENMIKTAR-MIKTAR) AS SATILAN, MIKTAR AS KALAN, " +
                                "USTBIRIMKODU,BIREBIR FROM ARACSTOK WHERE DEPOKODU=@DEPOKODU " +
                "AND NOT (YUKLENENMIKTAR=0 AND MIKTAR=0) AND STOKKODU<>'0'";

                // Sold is derived as loaded minus remaining, e.g. loaded 10 and remaining 4 gives
                // sold 6. Rows where both loaded and remaining are zero are excluded, as are rows
                // with stock code '0'.
                SqlCeCommand ceComm = new SqlCeCommand(sqlString, ceConn);
                // Concatenating with an empty string turns a null depot code into "", so the
                // parameter always receives a string value.
                ceComm.Parameters.AddWithValue("@DEPOKODU", "" + PlasiyerBilgileri.plasiyerCikisDepo);
                SqlCeDataReader ceReader = ceComm.ExecuteReader();

                // Clearing first keeps a repeated listing from appending duplicate rows.
                lvListeGunSonu.Items.Clear();
                while (ceReader.Read())
                {
                    ListViewItem item = new ListViewItem();
                    // Cells follow the SELECT order: stock code as the item text, then name,
                    // loaded, sold, remaining, upper unit code and BIREBIR.
                    item.Text = ceReader["STOKKODU"].ToString();
                    item.SubItems.Add(ceReader["STOKADI"].ToString());
                    item.SubItems.Add(ceReader["YUKLENEN"].ToString());
                    item.SubItems.Add(ceReader["SATILAN"].ToString());
                    item.SubItems.Add(ceReader["KALAN"].ToString());
                    item.SubItems.Add(ceReader["USTBIRIMKODU"].ToString());
                    item.SubItems.Add(ceReader["BIREBIR"].ToString());
                    lvListeGunSonu.Items.Add(item);
                }
                ceReader.Close();
                ceConn.Close();
            }
            catch (SqlCeException sqlCeEx)
            {
                MessageBox.Show("Listeleme Hatas\u0131 " + sqlCeEx.Message.ToString());
                // An empty TIPI makes the print button show the "list first" message instead of
                // printing a failed listing.
                TIPI = "";
            }

        }

        private void btnYazdir_Click(object sender, System.EventArgs e)
        {
            if (TIPI != "")
            {
                // Each branch passes the same report type and print mode. int.Parse throws if
                // yazdirmaTipi is not a whole number. A printer type matching no branch falls to
                // the final else and prints in 80 columns, like the zero case.
                if (PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.ADP400)
                {
                    //KRC ADP 400 Yazıcı ile yazdırma seçenekleri
                    evrakYazdir60Kolon(TIPI, int.Parse(frmGiris.yazdirmaTipi));
                }
                else if (PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.ARGOX3230B)
                {
                    //Argox 3230B+ yazıcı ile yazdırma seçenekleri
                    evrakYazdirArgox(TIPI, int.Parse(frmGiris.yazdirmaTipi));
                }
                else if (PlasiyerBilgileri.yazici2 == 0)
                {
                    //Genel amaçlı POS printer ile yazdırma seçenekleri
                    evrakYazdir80Kolon(TIPI, int.Parse(frmGiris.yazdirmaTipi));
                }
                else if (PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.JOLIMARK)
                {
                    //Jolimark JP-Q1220 Printer ile yazdırma seçenekleri
                    evrakYazdirJolimark(TIPI, int.Parse(frmGiris.yazdirmaTipi));
                }
                else if (PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.ZEBRAMZ320)
                {
                    evrakYazdirZebraMZ320(TIPI, int.Parse(frmGiris.yazdirmaTipi));
                }
                else if (PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.WOOSIM)
                {
                    evrakYazdirWoosim(TIPI, int.Parse(frmGiris.yazdirmaTipi));
                }
                else
                {
                    //Genel amaçlı POS printer ile yazdırma seçenekleri
                    evrakYazdir80Kolon(TIPI, int.Parse(frmGiris.yazdirmaTipi));
                }
            }
            else
                MessageBox.Show("Lütfen önce listeleme yapınız!", "Bilgi", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
        }
    }
}
