/*
 * Shared helpers for error display, KDV rates and sounds. The two exception helpers open
 * frmSqlExceptionGoster with either a SqlCeException or a WebException and return at once, because
 * the form is shown without waiting. kdvOraniBul reads five rates from the database and falls back
 * to fixed values on a database error. The sound helpers call PlaySound from coredll.dll.
 */
using System;
using System.IO;
using System.Data.SqlServerCe;
using System.Net;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TorbeLix
{
    public class clsSistem
    {
        #region API declarations
        /// <summary>
        /// Imported from coredll.dll; both sound helpers ignore its result.
        /// </summary>
        [DllImport("coredll.dll")]
        public static extern int PlaySound(string pszSound, int hmod, int fdwSound);
        #endregion

        /// <summary>
        /// Sql Hatasını görüntülemek için açar
        /// </summary>
        /// <param name="ex">Exception</param>
        /// <param name="sql">Oluşan Sql kodu</param>
        /// <param name="modulKodu"> Hangi işlem</param>
        /// <param name="gelenForm"> Hangi Form</param>
        public static void sqlExceptionGoster(SqlCeException ex, string sql, string modulKodu, string gelenForm)
        {
            frmSqlExceptionGoster frm = new frmSqlExceptionGoster(ex, sql, modulKodu, gelenForm);
            frm.Show();
        }

        /// <summary>
        /// WebServis errorlarını göstermek için
        /// </summary>
        /// <param name="ex">Exception</param>
        /// <param name="sql">Hatanın oluştuğu yer</param>
        /// <param name="modulKodu">Hangi işlem</param>
        /// <param name="gelenForm">Hangi Formdan geliyor</param>
        public static void webExceptionGoster(WebException ex, string sql, string modulKodu, string gelenForm)
        {
            frmSqlExceptionGoster frm = new frmSqlExceptionGoster(ex, sql, modulKodu, gelenForm);
            frm.Show();
        }

        /// <summary>
        /// Kdv Oranlarını Bulmak için
        /// </summary>
        /// <returns></returns>
        public static float[] kdvOraniBul()
        {
            // Five slots for KDV1 to KDV5; if the table has no row, they stay 0.
            float[] kdvOranlari = new float[5];
            string sql = "SELECT KDV1,KDV2,KDV3,KDV4,KDV5 FROM KDVORANLARI";
            SqlCeConnection cn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                cn.Open();
                SqlCeCommand cmd = new SqlCeCommand(sql, cn);
                SqlCeDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    // Only the first row is read. float.Parse uses the current culture, and a
                    // FormatException from it is not caught here, so it reaches the caller.
                    kdvOranlari[0] = float.Parse(dr["KDV1"].ToString());
                    kdvOranlari[1] = float.Parse(dr["KDV2"].ToString());
                    kdvOranlari[2] = float.Parse(dr["KDV3"].ToString());
                    kdvOranlari[3] = float.Parse(dr["KDV4"].ToString());
                    kdvOranlari[4] = float.Parse(dr["KDV5"].ToString());
                }
                dr.Close();
                cn.Close();
            }
            catch (SqlCeException ex)
            {
                cn.Close();
                // The user may open the detailed error form first; either way, the fixed rates
                // below are returned.
                if (MessageBox.Show("Kdv oranları yüklenirken bir hata ile karşılaşıldı Detayları görmek istermisiniz ?", "Hata", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    sqlExceptionGoster(ex, ex.Message + " - " + sql, "KDV Oranlarını yükle", "clsSistem");
                }
                // This fallback is used only after a SqlCeException and replaces any values read
                // before the failure.
                kdvOranlari = new float[] { 1, 8, 18, 20, 0 };

          
            }
            return kdvOranlari;
        }

        /// <summary>
        /// Uyarı sesini çalar
        /// </summary>
        public static void SesCalUyari()
        {
            // Plays exclam.wav when it exists, otherwise infbeg.wav without checking that it
            // exists.
            if (File.Exists("\\Windows\\exclam.wav"))
                PlaySound("\\Windows\\exclam.wav", 0, 0x00020000);
            else
                PlaySound("\\Windows\\infbeg.wav", 0, 0x00020000);
        }

        /// <summary>
        /// Başarılı işlem sesini çalar
        /// </summary>
        public static void SesCalBasarili()
        {
            // Plays nothing when default.wav is missing.
            if (File.Exists("\\Windows\\default.wav"))
                PlaySound("\\Windows\\default.wav", 0, 0x00020000);
        }
    }
}
