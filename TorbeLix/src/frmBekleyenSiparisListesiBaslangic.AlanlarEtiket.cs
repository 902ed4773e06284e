/*
 * Keeps the form's shared selection state in static fields and handles a few of its controls.
 * etiketEkle inserts one row into the ETIKET table of the company SQL CE database through a
 * parameterized command, using the connection string and plasiyer code held by frmGiris. Pressing
 * Enter in txtBarkod sends the typed text to stokAra as a barcode search. The second close button
 * reuses btnKapat_Click, and chkKdvDahil reports its new state in a message box.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlServerCe;


namespace TorbeLix
{
    public partial class frmBekleyenSiparisListesiBaslangic : Form
    {
        /// <summary>
        /// These fields are static, so all instances of the form share them and their values
        /// outlive any single form instance.
        /// </summary>
        public static float kdvOrani1 = 0, kdvOrani2 = 0, kdvOrani3 = 0, kdvOrani4 = 0, kdvOrani5 = 0;

        public static string secilenEvrakTipi = "";

        public static string secilenEvrakSeri = "";

        public static string secilenEvrakSira = "";

        public static string donusecekEvrakTipi = "";

        public static string secilenMusteriKodu = "";

        public static string secilenMusteriUnvan = "";
        public static string eklenenMusteriKodu = "";
        public static string alisSatisTipi = "";
        public static string girisCikisTipi = "";
        public static string adresOzelKodu = "";
        /// <summary>
        /// Unlike the other string fields, which start empty, TRCODE starts at "1", normalIade at
        /// "NORMAL" and satirID at "0".
        /// </summary>
        public static string TRCODE = "1";
        public static string normalIade = "NORMAL";
        public static int serinoTakibiVarmi = 0;
        public static string bulunanSeriNo = "";
        public static string satirID = "0";
        public static string islemTipi = "";
        /// <summary>
        /// These three values are stored as strings and start at "0", "0" and "1".
        /// </summary>
        public static string strEnlem = "0", strBoylam = "0", uyduSayisi = "1";

        private void etiketEkle(string barkod, string stokKodu, string etiketMiktari)
        {
            // An empty barcode skips the insert and shows a warning instead.
            if (barkod != "")
            {
                string strSQL = "";
                SqlCeConnection ceConn;
                // TIPI, YAZDIRILDIMI, SERINO and PARTINO are fixed literals, and the quantity is
                // bound as text.
                strSQL = "INSERT INTO ETIKET (BARKOD, STOKKODU, TIPI, MIKTAR, PLASIYERKODU, YAZDIRILDIMI,SERINO,PARTINO) VALUES (@barkod,@stokKodu,'URUN',@miktar,@plasiyerKodu,0,'','')";
                ceConn = new SqlCeConnection(TorbeLix.frmGiris.ceConnStringSirket);
                try
                {
                    ceConn.Open();
                    SqlCeCommand ceComm = new SqlCeCommand(strSQL, ceConn);
                    // Any null argument is replaced with an empty string before binding.
                    ceComm.Parameters.AddWithValue("@barkod", barkod ?? "");
                    ceComm.Parameters.AddWithValue("@stokKodu", stokKodu ?? "");
                    ceComm.Parameters.AddWithValue("@miktar", etiketMiktari ?? "");
                    ceComm.Parameters.AddWithValue("@plasiyerKodu", frmGiris.plasiyerKodu ?? "");
                    ceComm.ExecuteNonQuery();
                    ceConn.Close();
                }
                catch (SqlCeException hata)
                {
                    // The Close call inside try is skipped when the insert throws, so the
                    // connection is closed here. Only SqlCeException is caught, and the user
                    // chooses whether to see the technical details.
                    ceConn.Close();
                    if (MessageBox.Show("Etiket eklerken hata oluştu!\nTeknik detay istermisiniz?", "Hata", MessageBoxButtons.YesNo, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        clsSistem.sqlExceptionGoster(hata, strSQL, "Etiket ekleme hatası", this.Name);
                    }
                }

            }
            else
            {
                MessageBox.Show("Seçtiğiniz ürünün barkodu bulunamadı!", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
        }

        #region "API Eventleri"

        private void txtBarkod_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                string secilenCeviri = this.txtBarkod.Text;
                // Other keys are ignored, and the search runs on each Enter press.
                this.stokAra(secilenCeviri, "BARKOD");
            }
        }

        #endregion

        private void btnKapat2_Click(object sender, EventArgs e)
        {
            // Passes the same sender and event args to btnKapat_Click.
            btnKapat_Click(sender, e);
        }

        private void chkKdvDahil_CheckStateChanged(object sender, EventArgs e)
        {
            // Runs on every check state change, including changes made from code, so setting the
            // box programmatically also shows a message.
            if (chkKdvDahil.Checked == true)
            {
                MessageBox.Show("Evrak Bilgisi Kdv Dahil Olarak Çekilecektir");
            }
            else
            {
                MessageBox.Show("Evrak Bilgisi Kdv Hariç Olarak Çekilecektir");
            }
        }

    }
}
