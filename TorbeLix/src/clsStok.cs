/*
 * Reads and updates stock rows in the ARACSTOK table and unit barcodes in BIRIMLER, in the
 * database named by frmGiris.ceConnStringSirket. Each method opens a connection for one command.
 * Reads return 0 or "" when no row matches or something fails, and the quantity update shows a
 * message box instead of throwing.
 */
using System;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace TorbeLix
{
    public class clsStok
    {
        /// <summary>
        /// Values are bound with their own type, and null becomes "". A float miktar is therefore
        /// written as a number, independent of the current culture.
        /// </summary>
        private static void parametreEkle(SqlCeCommand cmd, string ad, object deger)
        {
            cmd.Parameters.AddWithValue(ad, deger == null ? (object)"" : deger);
        }

        /// <summary>
        /// Reads the first row for the given stock and depot codes; no row, a NULL MIKTAR or any
        /// error all give 0.
        /// </summary>
        public static float aracStokMiktari(string stokKodu, string depoKodu)
        {
            float aracMiktar = 0f;
            SqlCeConnection cn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                cn.Open();
                string sqlMiktar = "SELECT MIKTAR AS SONUC FROM ARACSTOK WHERE STOKKODU=@STOKKODU AND DEPOKODU=@DEPOKODU";
                SqlCeCommand cmdMiktar = new SqlCeCommand(sqlMiktar, cn);
                parametreEkle(cmdMiktar, "@STOKKODU", stokKodu);
                parametreEkle(cmdMiktar, "@DEPOKODU", depoKodu);
                SqlCeDataReader drMiktar = cmdMiktar.ExecuteReader();
                if (drMiktar.Read())
                {
                    if (drMiktar["SONUC"].ToString() == "") aracMiktar = 0;
                    else aracMiktar = float.Parse(drMiktar["SONUC"].ToString());
                }
                drMiktar.Close();
                cn.Close();
            }
            catch
            {
                cn.Close();
            }
            return aracMiktar;
        }

        /// <summary>
        /// Despite its name, this writes miktar as the new MIKTAR rather than subtracting it: with
        /// 10 in stock and 3 sold, the caller must pass 7. If no row matches, nothing changes and
        /// no message appears.
        /// </summary>
        public static void aracStokgundanDus(String stokKodu, float miktar, string depoKodu)
        {
            SqlCeConnection cn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                cn.Open();
                string sql = "UPDATE ARACSTOK SET MIKTAR=@MIKTAR WHERE STOKKODU=@STOKKODU AND DEPOKODU=@DEPOKODU";
                SqlCeCommand cmd = new SqlCeCommand(sql, cn);
                parametreEkle(cmd, "@MIKTAR", miktar);
                parametreEkle(cmd, "@STOKKODU", stokKodu);
                parametreEkle(cmd, "@DEPOKODU", depoKodu);
                cmd.ExecuteNonQuery();
                cn.Close();
            }
            catch
            {
                cn.Close();
                // The message asks the user to check stock afterwards; the method itself returns
                // normally.
                MessageBox.Show("Stok verilerine erişilirken hata oluştu!\nLütfen işleminiz bittikten sonra stoklarınızı kontrol ediniz", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// SUTUN is pasted into the SQL text and used as the reader key, so it must be a column of
        /// ARACSTOK. There is no depot filter, so the first row for the stock code in any depot is
        /// used.
        /// </summary>
        public static string stokKartindanBul(string stokKodu, string SUTUN)
        {
            string deger = "";
            SqlCeConnection cn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                cn.Open();
                string sql = "SELECT " + SUTUN + " FROM ARACSTOK WHERE STOKKODU=@STOKKODU";
                SqlCeCommand cmd = new SqlCeCommand(sql, cn);
                parametreEkle(cmd, "@STOKKODU", stokKodu);
                SqlCeDataReader dr = cmd.ExecuteReader();
                if (dr.Read()) deger = dr[SUTUN].ToString();

                dr.Close();
                cn.Close();
            }
            catch
            {
                cn.Close();
            }
            return deger;
        }

        public static string barkodBul(string stokKodu, string birimAdi)
        {
            SqlCeConnection cn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            // The connection opens outside the try, so a failure to open reaches the caller
            // instead of returning "".
            cn.Open();
            SqlCeDataReader dr;
            string barkod="";
            try
            {
                string sql = "SELECT BARKOD FROM BIRIMLER WHERE STOKKODU=@STOKKODU AND BIRIMADI=@BIRIMADI";
                SqlCeCommand cmd = new SqlCeCommand(sql, cn);
                parametreEkle(cmd, "@STOKKODU", stokKodu);
                parametreEkle(cmd, "@BIRIMADI", birimAdi);
                dr = cmd.ExecuteReader();
                // Only the first barcode for the stock code and unit name is returned; no match
                // gives "".
                if (dr.Read()) barkod = dr["BARKOD"].ToString();

                dr.Close();
                cn.Close();
                
                return barkod;
            }
            catch
            {
                cn.Close();
                return barkod;
            }
        }
    }
}
