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
        /// Doubles each single quote so the value stays inside the quoted SQL literal it is
        /// concatenated into. Null becomes an empty string.
        /// </summary>
        private static string sqlDegerKacir(string deger)
        {
            return deger == null ? "" : deger.Replace("'", "''");
        }

        private void btnAktarilmadiYap_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("Bu Evrak AKTARILMADI Yapılacaktır. Bu Evrak Tekrar AKTARMA işlemlemlerinden aktarılabilir.\nAncak Bu evrak eksik gelmişse yada hiç bir satırı gelmemişse yapmanız gereklidir.\nEksik geldi ise sunucu tarafında evrakları mutlaka silmelisiniz.", "Soru", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

            if (dr == DialogResult.Yes)
            {
                string sqlQueryMaster = "";
                string sqlQueryMasterSiparis = "";
                string sqlQueryDetay = "";
                string sqlQueryDetayPalletNo = "";
                string sqlQueryDetayBarkod = "";

                string seri = sqlDegerKacir(evrakSeri);
                string sira = sqlDegerKacir(evrakSira);
                string tipi = sqlDegerKacir(evrakTipi);

                // The branch is chosen on the raw evrakTipi. An unrecognised type leaves every
                // query empty, so nothing runs and no message is shown.
                if (evrakTipi == "TAHSILAT")
                {
                    sqlQueryMaster = "UPDATE CARIHAREKETLER SET AKTARILDI=0 WHERE EVRAKSERI='" + seri + "' AND EVRAKSIRANO='" + sira + "' AND EVRAKTIPI='" + tipi + "'";
                }
                else if (evrakTipi == "DEPOTRANSFER")
                {
                    // For DEPOTRANSFER, SIPARIS and FATURA, the master variable holds the detail
                    // table and MasterSiparis holds the master table. Only TAHSILAT uses a single
                    // table.
                    sqlQueryMaster = "UPDATE DATDETAY SET AKTARILDI=0 WHERE EVRAKSERI='" + seri + "' AND EVRAKSIRA='" + sira + "'";
                    sqlQueryMasterSiparis = "UPDATE DATMASTER SET AKTARILDI=0 WHERE EVRAKSERI='" + seri + "' AND EVRAKSIRA='" + sira + "'";
                    sqlQueryDetay = "UPDATE STOKHAR_BEDEN_HAREKETLERI SET AKTARILDI=0 WHERE EVRAKSERI='" + seri + "' AND EVRAKSIRA='" + sira + "' AND EVRAKTIPI='" + tipi + "'";
                }
                else if (evrakTipi == "FATURA")
                {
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
                    sqlQueryMaster = "UPDATE SIPARISDETAY SET AKTARILDI=0 WHERE EVRAKSERI='" + seri + "' AND EVRAKSIRA='" + sira + "'";
                    sqlQueryMasterSiparis = "UPDATE SIPARISMASTER SET AKTARILDI=0 WHERE EVRAKSERI='" + seri + "' AND EVRAKSIRA='" + sira + "'";
                }

                // Set when at least one UPDATE was issued. Affected row counts are not checked, so
                // the message can appear even if no row matched.
                bool update = false;

                // Statements run one by one in this fixed order, each through its own sqlCalistir
                // call. Empty strings mark tables that do not apply to this document type.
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
                if (update)
                {
                    MessageBox.Show("Evrak Aktarılmadı Yapıldı.\nAKTARMA işlemlerinden tekrar aktarabilirsiniz.\nAncak Norvelia Tarafında bu Evrağı Mutlaka Silmelisiniz.");
                }
            }

        }

        private void btnFisYazdir_Click(object sender, System.EventArgs e)
        {
            // Disabled during printing so a second tap cannot start another print of the same
            // receipt.
            btnFisYazdir.Enabled = false;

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
                // Any other printer type falls back to the same routine as ZEBRAMZ320.
                clsYazdir.FisYazdir(tabloMaster, tabloDetay, evrakSeri, evrakSira, evrakTipi, alisSatisTipi, normalIade);
            }

            btnFisYazdir.Enabled = true;

        }
    }

    class txtFloatTextBox : TextBox
    {
        private const char DecimalChar = '.';
        public txtFloatTextBox()
        {
            // Starts as "0" and right-aligned, like a calculator display.
            Text = "0";
            TextAlign = HorizontalAlignment.Right;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar))
            {
                // 22 is Ctrl+V. Pasting is swallowed so text can only arrive through the key
                // filter below.
                if (22 == e.KeyChar)
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsDigit(e.KeyChar))
            {
                // Minus never inserts a character. It toggles a leading '-' wherever the caret is,
                // and keeps the caret the same distance from the end. Example: "12.5" with the
                // caret at the end becomes "-12.5" with the caret at 5.
                if ('-' == e.KeyChar)
                {
                    var selectionFromEnd = TextLength - SelectionStart;
                    e.Handled = true;
                    if (Text.Length > 0)
                    {
                        if (Text[0] == '-')
                            Text = Text.Substring(1);
                        else
                            Text = '-' + Text;
                    }
                    else
                    {
                        Text = '-'.ToString();
                    }
                    SelectionStart = Text.Length - selectionFromEnd;
                }
                else if ('.' == e.KeyChar)
                {
                    // A second decimal point is rejected. The first is allowed anywhere.
                    if (Text.Contains('.'.ToString()))
                        e.Handled = true;
                }
                else
                {
                    e.Handled = true;
                }
            }
            // Runs even when Handled is set, so KeyPress subscribers still see rejected keys.
            base.OnKeyPress(e);
        }

        /// <summary>
        /// On leaving, an empty integer part becomes "0". For example, ".5" becomes "0.5" and ""
        /// becomes "0". A lone "-" is left as it is.
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            var n = Text;
            var seg = n.Split('.');
            if (seg.Length > 0)
            {
                seg[0] = seg[0].Replace(".", "");
                int tmp = seg[0].Length;
                if (tmp == 0) seg[0] = "0";
            }

            Text = (seg.Length == 0 ? "" : (seg[0]) + (seg.Length > 1 ? '.' + (seg[1]) : ""));
            base.OnLostFocus(e);
        }


        /// <summary>
        /// Keeps at most the first two dot-separated parts and drops everything after a second dot.
        /// For example, "1.2.3" becomes "1.2". The caret is restored relative to the end of the
        /// text.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            var selectionFromEnd = TextLength - SelectionStart;

            var n = Text;
            var seg = n.Split('.');
            if (seg.Length > 0)
            {
                seg[0] = seg[0].Replace(".", "");
                int tmp =seg[0].Length;
                if (tmp == 0) seg[0] = "";
            }

            if (seg.Length > 1)
            {
                seg[1] = seg[1].Replace(".", "");
            }

            Text = (seg.Length == 0 ? "" : (seg[0]) + (seg.Length > 1 ? '.' + (seg[1]) : ""));
            SelectionStart = Text.Length - selectionFromEnd;
            base.OnTextChanged(e);
        }
    }
}
