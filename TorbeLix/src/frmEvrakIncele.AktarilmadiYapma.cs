/*
 * Backs two buttons on the document inspection form, and both work on the document that the form's
 * fields evrakSeri, evrakSira and evrakTipi identify. The first button asks for confirmation. It
 * then builds up to five UPDATE statements that set AKTARILDI=0 on that document's rows, picking
 * the tables by document type, and runs each statement through clsEvrakTek.sqlCalistir. The second
 * button prints a receipt from tabloMaster and tabloDetay, using the print routine that matches
 * the configured second printer.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.Drawing.Printing;


namespace TorbeLix
{
    public partial class frmEvrakIncele : Form
    {

        /// <summary>
        /// Returns an empty string for null. Otherwise it doubles every single quote so the value
        /// can sit inside a quoted SQL literal, so O'NEIL becomes O''NEIL.
        /// </summary>
        private static string sqlDegerKacir(string deger)
        {
            return deger == null ? "" : deger.Replace("'", "''");
        }

        private void btnAktarilmadiYap_Click(object sender, EventArgs e)
        {
            // Button2 is the default, so pressing Enter picks No, and the reset runs only on an
            // explicit Yes.
            DialogResult dr = MessageBox.Show("Bu Evrak AKTARILMADI Yapılacaktır. Bu Evrak Tekrar AKTARMA işlemlemlerinden aktarılabilir.\nAncak Bu evrak eksik gelmişse yada hiç bir satırı gelmemişse yapmanız gereklidir.\nEksik geldi ise sunucu tarafında evrakları mutlaka silmelisiniz.", "Soru", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

            if (dr == DialogResult.Yes)
            {
                string sqlQueryMaster = "";
                string sqlQueryMasterSiparis = "";
                string sqlQueryDetay = "";
                string sqlQueryDetayPalletNo = "";
                string sqlQueryDetayBarkod = "";

                // The quote-doubled copies are used only inside the SQL text, while the type
                // checks below compare the raw evrakTipi.
                string seri = sqlDegerKacir(evrakSeri);
                string sira = sqlDegerKacir(evrakSira);
                string tipi = sqlDegerKacir(evrakTipi);

                // Each type fills a different set of the five query slots, and an unlisted type
                // leaves them all empty, so nothing runs and no message appears. TAHSILAT fills
                // only the master slot, and its table matches on EVRAKSIRANO rather than
                // EVRAKSIRA.
                if (evrakTipi == "TAHSILAT")
                {
                    sqlQueryMaster = "UPDATE CARIHAREKETLER SET AKTARILDI=0 WHERE EVRAKSERI='" + seri + "' AND EVRAKSIRANO='" + sira + "' AND EVRAKTIPI='" + tipi + "'";
                }
                else if (evrakTipi == "DEPOTRANSFER")
                {
                    // DATDETAY and DATMASTER are matched only by series and sequence number, with
                    // no EVRAKTIPI condition.
                    sqlQueryMaster = "UPDATE DATDETAY SET AKTARILDI=0 WHERE EVRAKSERI='" + seri + "' AND EVRAKSIRA='" + sira + "'";
                    sqlQueryMasterSiparis = "UPDATE DATMASTER SET AKTARILDI=0 WHERE EVRAKSERI='" + seri + "' AND EVRAKSIRA='" + sira + "'";
                    sqlQueryDetay = "UPDATE STOKHAR_BEDEN_HAREKETLERI SET AKTARILDI=0 WHERE EVRAKSERI='" + seri + "' AND EVRAKSIRA='" + sira + "' AND EVRAKTIPI='" + tipi + "'";
                }
                else if (evrakTipi == "FATURA")
                {
                    // FATURA is the only type that fills all five slots.
                    sqlQueryMaster = "UPDATE STOKHAR SET AKTARILDI=0 WHERE EVRAKSERI='" + seri + "' AND EVRAKSIRA='" + sira + "'";
                    sqlQueryMasterSiparis = "UPDATE FATURAMASTER SET AKTARILDI=0 WHERE EVRAKSERI='" + seri + "' AND EVRAKSIRA='" + sira + "'";
                    sqlQueryDetay = "UPDATE STOKHAR_BEDEN_HAREKETLERI SET AKTARILDI=0 WHERE EVRAKSERI='" + seri + "' AND EVRAKSIRA='" + sira + "' AND EVRAKTIPI='" + tipi + "'";
                    sqlQueryDetayPalletNo = "UPDATE IRSALIYEMASTER SET AKTARILDI=0 WHERE EVRAKSERI='" + seri + "' AND EVRAKSIRA='" + sira + "' AND EVRAKTIPI='" + tipi + "'";
                    sqlQueryDetayBarkod = "UPDATE OKUTULANBARKODLAR SET AKTARILDI=0 WHERE EVRAKSERI='" + seri + "' AND EVRAKSIRA='" + sira + "' AND EVRAKTIPI='" + tipi + "'";
                }
                else if (evrakTipi == "IRSALIYE")
                {
                    sqlQueryMaster = "UPDATE STOKHAR SET AKTARILDI=0 WHERE EVRAKSERI='" + seri + "' AND EVRAKSIRA='" + sira + "'";
                    sqlQueryDetay = "UPDATE STOKHAR_BEDEN_HAREKETLERI SET AKTARILDI=0 WHERE EVRAKSERI='" + seri + "' AND EVRAKSIRA='" + sira + "' AND EVRAKTIPI='" + tipi + "'";
                    sqlQueryDetayPalletNo = "UPDATE IRSALIYEMASTER SET AKTARILDI=0 WHERE EVRAKSERI='" + seri + "' AND EVRAKSIRA='" + sira + "' AND EVRAKTIPI='" + tipi + "'";
                    sqlQueryDetayBarkod = "UPDATE OKUTULANBARKODLAR SET AKTARILDI=0 WHERE EVRAKSERI='" + seri + "' AND EVRAKSIRA='" + sira + "' AND EVRAKTIPI='" + tipi + "'";
                }
                else if (evrakTipi == "SIPARIS")
                {
                    // SIPARIS resets only its detail and master order tables.
                    sqlQueryMaster = "UPDATE SIPARISDETAY SET AKTARILDI=0 WHERE EVRAKSERI='" + seri + "' AND EVRAKSIRA='" + sira + "'";
                    sqlQueryMasterSiparis = "UPDATE SIPARISMASTER SET AKTARILDI=0 WHERE EVRAKSERI='" + seri + "' AND EVRAKSIRA='" + sira + "'";
                }

                // Becomes true once any statement has been issued, whatever the number of rows it
                // affected.
                bool update = false;

                // Statements run one at a time in a fixed order: master, master or order table,
                // detail, pallet, then barcode. Empty slots are skipped.
                if (sqlQueryMaster != "")
                {
                    clsEvrakTek.sqlCalistir(sqlQueryMaster, false);
                    update = true;
                }
                if (sqlQueryMasterSiparis != "")
                {
                    clsEvrakTek.sqlCalistir(sqlQueryMasterSiparis, false);
                    update = true;
                }
                if (sqlQueryDetay != "")
                {
                    clsEvrakTek.sqlCalistir(sqlQueryDetay, false);
                    update = true;
                }
                if (sqlQueryDetayPalletNo != "")
                {
                    clsEvrakTek.sqlCalistir(sqlQueryDetayPalletNo, false);
                    update = true;
                }
                if (sqlQueryDetayBarkod != "")
                {
                    clsEvrakTek.sqlCalistir(sqlQueryDetayBarkod, false);
                    update = true;
                }
                // The confirmation appears only if at least one statement was sent.
                if (update)
                {
                    MessageBox.Show("Evrak Aktarılmadı Yapıldı.\nAKTARMA işlemlerinden tekrar aktarabilirsiniz.\nAncak Norvelia Tarafında bu Evrağı Mutlaka Silmelisiniz.");
                }
            }

        }

        private void btnFisYazdir_Click(object sender, System.EventArgs e)
        {
            // Disabling the button while printing keeps repeated clicks from starting another
            // print; it is re-enabled after the print call returns.
            btnFisYazdir.Enabled = false;

            // Chooses the print routine from PlasiyerBilgileri.yazici2. ZEBRAMZ320 and any type
            // not listed here both fall through to FisYazdir.
            if (PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.ZEBRAMZ320)
            {
                clsYazdir.FisYazdir(tabloMaster, tabloDetay, evrakSeri, evrakSira, evrakTipi, alisSatisTipi, normalIade);
            }
            else if (PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.WOOSIM)
            {
                clsYazdir.FisYazdirWoosim(tabloMaster, tabloDetay, evrakSeri, evrakSira, evrakTipi, alisSatisTipi, normalIade);
            }
            else if (PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.QSPRINTER)
            {
                clsYazdir.FisYazdirQRPrinter(tabloMaster, tabloDetay, evrakSeri, evrakSira, evrakTipi, alisSatisTipi, normalIade);
            }
            else
            {
                clsYazdir.FisYazdir(tabloMaster, tabloDetay, evrakSeri, evrakSira, evrakTipi, alisSatisTipi, normalIade);
            }

            btnFisYazdir.Enabled = true;

        }
    }

}
