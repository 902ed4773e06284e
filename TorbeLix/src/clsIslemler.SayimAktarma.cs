/*
 * Sends rows stored in a local SQL Server Compact database to a remote server through Remote Data
 * Access. Each static method reads one local table and builds an INSERT text for each row,
 * prefixed with SET DATEFORMAT ymd. Most methods also write that text to a timestamped backup file
 * under YedekText. The statement is then submitted with the server connection string, and the
 * local row is deleted or marked as sent so the next run does not read it again. tirnak escapes
 * every value placed inside a quoted literal. The instance pair CreateRDAObject and SubmitSql
 * share the rdaNorvelia field and must be called in that order for each statement.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using Microsoft.WindowsCE.Forms;

namespace TorbeLix
{
    partial class clsIslemler
    {
        /// <summary>
        /// Gives text that can sit inside a single-quoted SQL literal. Null becomes an empty
        /// string, and each apostrophe is doubled, so AB'C becomes AB''C and the server reads it
        /// back as one apostrophe. Any other value goes through its own ToString, so numbers follow
        /// the current culture, which may write a decimal comma.
        /// </summary>
        private static string tirnak(object deger)
        {
            if (deger == null)
                return "";
            return deger.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Sends every local IMZALAR row, with no filter, and deletes each local row once its
        /// insert has been submitted. Returns true only when the loop has read all rows.
        /// </summary>
        public static bool imzaAktar()
        {
            bool cevap = false;

            // The backup folder is created when missing. The file name carries the time down to
            // the second plus the suffix -IMZA.txt. Because the StreamWriter is opened with append
            // false, two runs within the same second leave only the later run's statements in the
            // file.
            string YedekEvrakAdi = frmGiris.evrakDizin + "YedekText\\";
            string yedekEvrakAdiDosya = YedekEvrakAdi + String.Format("{0:dd.MM.yyyy HH.mm.ss}", DateTime.Now) + "-IMZA.txt";
            if (!System.IO.Directory.Exists(YedekEvrakAdi))
            {
                System.IO.Directory.CreateDirectory(YedekEvrakAdi);
            }
            // Encoding.Default writes the backup in the device's default ANSI code page.
            System.IO.TextWriter yedekyaz = new System.IO.StreamWriter(yedekEvrakAdiDosya, false, System.Text.Encoding.Default);

            SqlCeConnection CeConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);
            CeConnection.Open();
            try
            {
                string txt = "";

                // The RDA object takes kullanilacakCesa as its internet URL and the local
                // connection string. Each SubmitSql call below runs on the server named by
                // connStringSirket, not on the local file.
                SqlCeRemoteDataAccess rda = new SqlCeRemoteDataAccess(frmGiris.kullanilacakCesa, frmGiris.ceConnStringSirket);
                SqlCeCommand CeCommand = new SqlCeCommand("SELECT * FROM IMZALAR", CeConnection);
                SqlCeDataReader ceReader = CeCommand.ExecuteReader();
                while (ceReader.Read())
                {
                    // After escaping, every text column, IMZA included, has its commas turned into
                    // dots, so a value of 1,5 reaches the server as 1.5. TARIH is written as
                    // yyyy-MM-dd HH:mm:ss, which matches the SET DATEFORMAT ymd sent at the start
                    // of the same batch.
                    txt = "SET DATEFORMAT ymd INSERT INTO IMZALAR(EVRAKSERI,EVRAKSIRA,PLASIYERKODU,IMZA,EVRAKTIPI,NORMALIADE,MUSTERIKODU,TARIH) VALUES('" +
                        tirnak(ceReader["EVRAKSERI"]).Replace(",", ".") + "','" +
                        tirnak(ceReader["EVRAKSIRA"]).Replace(",", ".") + "','" +
                        tirnak(ceReader["PLASIYERKODU"]).Replace(",", ".") + "','" +
                        tirnak(ceReader["IMZA"]).Replace(",", ".") + "','" +
                        tirnak(ceReader["EVRAKTIPI"]).Replace(",", ".") + "','" +
                        tirnak(ceReader["NORMALIADE"]).Replace(",", ".") + "','" +
                        tirnak(ceReader["MUSTERIKODU"]).Replace(",", ".") + "','" +
                        String.Format("{0:yyyy-MM-dd HH:mm:ss}", ceReader["TARIH"]) + "')";
                    // The statement is written before it is submitted, so the backup still holds
                    // it if SubmitSql throws.
                    yedekyaz.WriteLine(txt);
                    // If the server call throws, control jumps to the catch before the delete
                    // runs, so this row stays in the local table. Rows handled in earlier
                    // iterations are already sent and already deleted.
                    rda.SubmitSql(txt, frmGiris.connStringSirket);
                    // The local row is removed by its ID while the reader is still positioned on
                    // it. Only after this does the loop move to the next row.
                    txt = "DELETE IMZALAR WHERE ID='" + tirnak(ceReader["ID"]) + "'";
                    SqlCeCommand CeCommand2 = new SqlCeCommand(txt, CeConnection);
                    CeCommand2.ExecuteNonQuery();
                }
                ceReader.Close();
                ceReader = null;
                rda.Dispose();
                rda = null;
                CeConnection.Close();
                yedekyaz.Close();
                yedekyaz.Dispose();
                yedekyaz = null;

                // Reached only after the loop has read every row. An empty table still gives true
                // and leaves an empty backup file.
                cevap = true;
            }
            catch
            {
                // On any exception the backup file keeps every statement written before the
                // failure, including the one whose submit may have thrown.
                CeConnection.Close();
                yedekyaz.Close();
                yedekyaz.Dispose();
                yedekyaz = null;

                cevap = false;
            }


            // Runs on both the success and failure paths, because the connection was opened before
            // the try.
            CeConnection.Dispose();
            CeConnection = null;
            return cevap;
        }

        /// <summary>
        /// Sends URETIMTERMINAL rows whose AKTARILDI is 'False'. aktarilaniSil chooses between
        /// deleting each sent row and setting its AKTARILDI to 'True'. Either way, the SELECT will
        /// not pick that row on a later call.
        /// </summary>
        public static bool uretimAktar(bool aktarilaniSil)
        {
            bool cevap = false;

            string YedekEvrakAdi = frmGiris.evrakDizin + "YedekText\\";
            string yedekEvrakAdiDosya = YedekEvrakAdi + String.Format("{0:dd.MM.yyyy HH.mm.ss}", DateTime.Now) + "-URETIM.txt";
            if (!System.IO.Directory.Exists(YedekEvrakAdi))
            {
                System.IO.Directory.CreateDirectory(YedekEvrakAdi);
            }
            System.IO.TextWriter yedekyaz = new System.IO.StreamWriter(yedekEvrakAdiDosya, false, System.Text.Encoding.Default);

            SqlCeConnection CeConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);
            CeConnection.Open();
            try
            {
                string txt = "";

                SqlCeRemoteDataAccess rda = new SqlCeRemoteDataAccess(frmGiris.kullanilacakCesa, frmGiris.ceConnStringSirket);
                SqlCeCommand CeCommand = new SqlCeCommand("SELECT * FROM URETIMTERMINAL WHERE AKTARILDI='False'", CeConnection);
                SqlCeDataReader ceReader = CeCommand.ExecuteReader();
                while (ceReader.Read())
                {
                    // NORMALIADE is always sent as NORMAL and AKTARILDI as False, whatever the
                    // local row holds. KAYITTARIHI keeps its time, while TARIH is cut to midnight
                    // by the literal 00:00:00 in its format. Only MIKTAR has its comma turned into
                    // a dot, so 3,25 is sent as 3.25.
                    txt = "SET DATEFORMAT ymd INSERT INTO URETIMTERMINAL (IEEVRAKSERI,IEEVRAKSIRA,EVRAKSERI,EVRAKSIRA,NORMALIADE,MUSTERIKODU,KAYITTARIHI,HATNO,TARIH,STOKKODU,BIRIMKODU,MIKTAR,PLASIYERKODU,DEPOKODU,AKTARILDI) VALUES ('" + tirnak(ceReader["IEEVRAKSERI"]) + "','" + tirnak(ceReader["IEEVRAKSIRA"]) + "','" + tirnak(ceReader["EVRAKSERI"]) +
                        "','" + tirnak(ceReader["EVRAKSIRA"]) + "','NORMAL','" + tirnak(ceReader["MUSTERIKODU"]) + "','" + String.Format("{0:yyyy-MM-dd HH:mm:ss}", ceReader["KAYITTARIHI"]) + "','" +
                        tirnak(ceReader["HATNO"]) + "','" + String.Format("{0:yyyy-MM-dd 00:00:00}", ceReader["TARIH"]) + "','" + tirnak(ceReader["STOKKODU"]) + "','" + tirnak(ceReader["BIRIMKODU"]) +
                        "','" + tirnak(ceReader["MIKTAR"]).Replace(",", ".") + "','" + tirnak(ceReader["PLASIYERKODU"]) + "','" + tirnak(ceReader["DEPOKODU"]) + "','False')";
                    yedekyaz.WriteLine(txt);
                    // The submit comes before the local delete or update. A failing submit
                    // therefore leaves the row at AKTARILDI='False', and a later call sends it
                    // again.
                    rda.SubmitSql(txt, frmGiris.connStringSirket);
                    if (aktarilaniSil)
                        txt = "DELETE FROM URETIMTERMINAL WHERE ID='" + tirnak(ceReader["ID"]) + "'";
                    else
                        txt = "UPDATE URETIMTERMINAL SET AKTARILDI='True' WHERE ID='" + tirnak(ceReader["ID"]) + "'";
                    SqlCeCommand CeCommand2 = new SqlCeCommand(txt, CeConnection);
                    CeCommand2.ExecuteNonQuery();
                }
                ceReader.Close();
                ceReader = null;
                rda.Dispose();
                rda = null;
                CeConnection.Close();
                yedekyaz.Close();
                yedekyaz.Dispose();
                yedekyaz = null;

                // True only after every unsent row has been submitted and handled locally. A table
                // with no unsent rows also returns true.
                cevap = true;
            }
            catch
            {
                CeConnection.Close();
                yedekyaz.Close();
                yedekyaz.Dispose();
                yedekyaz = null;

                cevap = false;
            }


            CeConnection.Dispose();
            CeConnection = null;
            return cevap;
        }

        /// <summary>
        /// Must be called again before each SubmitSql on this instance, because SubmitSql disposes
        /// rdaNorvelia after one use.
        /// </summary>
        public void CreateRDAObject()
        {
            // Gives the same setup as the two-argument constructor used by the static methods: the
            // server URL and the local connection string, set as properties.
            rdaNorvelia = new SqlCeRemoteDataAccess();
            rdaNorvelia.InternetUrl = frmGiris.kullanilacakCesa;
            rdaNorvelia.LocalConnectionString = frmGiris.ceConnStringSirket;
        }

        /// <summary>
        /// Sends a single statement to the server. Returns false on any exception; in that case
        /// rdaNorvelia is left undisposed.
        /// </summary>
        public bool SubmitSql(string sql)
        {
            bool cevap = false;
            try
            {
                rdaNorvelia.SubmitSql(sql, frmGiris.connStringSirket);
                rdaNorvelia.Dispose();
                cevap = true;
            }
            catch
            {
                // The caller gets only the flag. The exception itself is dropped here, with no
                // detail kept.
                cevap = false;
            }
            return cevap;
        }

        /// <summary>
        /// Sends unsent SAYIM rows summed per group. No backup file is written. Only SqlCeException
        /// is caught, so any other exception type propagates to the caller.
        /// </summary>
        public static bool sayimAktarHepsiOrjinal(bool aktarilaniSil)
        {
            bool cevap = false;
            SqlCeConnection CeConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);
            // The RDA object is created before the try so that the SqlCeException handler can
            // dispose it too.
            SqlCeRemoteDataAccess rda = new SqlCeRemoteDataAccess(frmGiris.kullanilacakCesa, frmGiris.ceConnStringSirket);
            CeConnection.Open();
            try
            {
                string txt = "";
                // Rows that share the whole group key are summed. For example, two reads of one
                // stock code, depot, unit, slip and date, with MIKTAR 3 and 2, become one row with
                // MIKTAR 5. Color names are part of the key, so rows that differ only in a color
                // name stay separate. MUSTERIKODU is filled from frmGiris.plasiyerKodu for every
                // group, not from the table.
                SqlCeCommand CeCommand = new SqlCeCommand("SELECT STOKKODU, DEPOKODU, SUM(MIKTAR) AS MIKTAR, BIRIMKODU, EVRAKSERI, FISNO, BARKOD, '" + tirnak(frmGiris.plasiyerKodu) + "' AS MUSTERIKODU, PLASIYERKODU, TARIH, 'False' AS AKTARILDI,SERINO,LOTNO,SUM(RENKMIKTAR1) AS RENKMIKTAR1,SUM(RENKMIKTAR2) AS RENKMIKTAR2,SUM(RENKMIKTAR3) AS RENKMIKTAR3,SUM(RENKMIKTAR4) AS RENKMIKTAR4,SUM(RENKMIKTAR5) AS RENKMIKTAR5,SUM(RENKMIKTAR6) AS RENKMIKTAR6,SUM(RENKMIKTAR7) AS RENKMIKTAR7,SUM(RENKMIKTAR8) AS RENKMIKTAR8,SUM(RENKMIKTAR9) AS RENKMIKTAR9,SUM(RENKMIKTAR10) AS RENKMIKTAR10,SUM(RENKMIKTAR11) AS RENKMIKTAR11,SUM(RENKMIKTAR12) AS RENKMIKTAR12,SUM(RENKMIKTAR13) AS RENKMIKTAR13,SUM(RENKMIKTAR14) AS RENKMIKTAR14,SUM(RENKMIKTAR15) AS RENKMIKTAR15,SUM(RENKMIKTAR16) AS RENKMIKTAR16,SUM(RENKMIKTAR17) AS RENKMIKTAR17,SUM(RENKMIKTAR18) AS RENKMIKTAR18,SUM(RENKMIKTAR19) AS RENKMIKTAR19,SUM(RENKMIKTAR20) AS RENKMIKTAR20,RENKADI1,RENKADI2,RENKADI3,RENKADI4,RENKADI5,RENKADI6,RENKADI7,RENKADI8,RENKADI9,RENKADI10,RENKADI11,RENKADI12,RENKADI13,RENKADI14,RENKADI15,RENKADI16,RENKADI17,RENKADI18,RENKADI19,RENKADI20 FROM SAYIM WHERE AKTARILDI='False' GROUP BY STOKKODU, BARKOD, BIRIMKODU, DEPOKODU, EVRAKSERI, FISNO, PLASIYERKODU, TARIH,SERINO,LOTNO,RENKADI1,RENKADI2,RENKADI3,RENKADI4,RENKADI5,RENKADI6,RENKADI7,RENKADI8,RENKADI9,RENKADI10,RENKADI11,RENKADI12,RENKADI13,RENKADI14,RENKADI15,RENKADI16,RENKADI17,RENKADI18,RENKADI19,RENKADI20", CeConnection);
                SqlCeDataReader ceReader = CeCommand.ExecuteReader();
                while (ceReader.Read())
                {
                    // Only these thirteen columns go to the server. MIKTAR carries the group sum,
                    // with its comma turned into a dot.
                    txt = "SET DATEFORMAT ymd INSERT INTO SAYIM (STOKKODU, " +
                    "DEPOKODU, " +
                    "MIKTAR, " +
                    "BIRIMKODU, " +
                    "EVRAKSERI, " +
                    "FISNO, " +
                    "BARKOD, " +
                    "MUSTERIKODU, " +
                    "PLASIYERKODU, " +
                    "TARIH, " +
                    "AKTARILDI,SERINO,LOTNO) VALUES ('" + tirnak(ceReader["STOKKODU"]) + "','" +
                    tirnak(ceReader["DEPOKODU"]) + "','" +
                    tirnak(ceReader["MIKTAR"]).Replace(",", ".") + "','" +
                    tirnak(ceReader["BIRIMKODU"]) + "','" +
                    tirnak(ceReader["EVRAKSERI"]) + "','" +
                    tirnak(ceReader["FISNO"]) + "','" +
                    tirnak(ceReader["BARKOD"]) + "','" +
                    tirnak(ceReader["MUSTERIKODU"]) + "','" +
                    tirnak(ceReader["PLASIYERKODU"]) + "','" +
                    String.Format("{0:yyyy-MM-dd HH:mm:ss}", ceReader["TARIH"]) + "','" +
                    tirnak(ceReader["AKTARILDI"]) + "','" +
                    tirnak(ceReader["SERINO"]) + "','" +
                    tirnak(ceReader["LOTNO"]) + "')";
                    rda.SubmitSql(txt, frmGiris.connStringSirket);
                    // The delete or update matches on EVRAKSERI, FISNO, STOKKODU, BIRIMKODU and
                    // TARIH written as a date only. This is fewer columns than the GROUP BY, so
                    // one statement can cover rows of several groups that share these five values.
                    if (aktarilaniSil)
                        txt = "DELETE FROM SAYIM WHERE EVRAKSERI='" + tirnak(ceReader["EVRAKSERI"]) + "' AND FISNO='" + tirnak(ceReader["FISNO"]) + "' AND STOKKODU='" + tirnak(ceReader["STOKKODU"]) + "' AND TARIH='" + String.Format("{0:yyyy-MM-dd}", ceReader["TARIH"]) + "' AND BIRIMKODU='" + tirnak(ceReader["BIRIMKODU"]) + "'";
                    else
                        txt = "UPDATE SAYIM SET AKTARILDI='True' WHERE EVRAKSERI='" + tirnak(ceReader["EVRAKSERI"]) + "' AND FISNO='" + tirnak(ceReader["FISNO"]) + "' AND STOKKODU='" + tirnak(ceReader["STOKKODU"]) + "' AND TARIH='" + String.Format("{0:yyyy-MM-dd}", ceReader["TARIH"]) + "' AND BIRIMKODU='" + tirnak(ceReader["BIRIMKODU"]) + "'";
                    SqlCeCommand CeCommand2 = new SqlCeCommand(txt, CeConnection);
                    CeCommand2.ExecuteNonQuery();
                }
                ceReader.Close();
                ceReader = null;
                rda.Dispose();
                CeConnection.Close();
                // Set only after every group has been submitted and handled locally.
                cevap = true;
            }
            catch (SqlCeException)
            {
                // Groups handled before the failure stay sent on the server and deleted or marked
                // locally. The current group may have been submitted without its local update.
                CeConnection.Close();
                rda.Dispose();
                cevap = false;
            }
            CeConnection.Dispose();
            CeConnection = null;
            return cevap;
        }

        /// <summary>
        /// Follows the same flow as sayimAktarHepsiOrjinal, but on SAYIMHATALISERILER and without
        /// color columns. It also writes a -SAYIM.txt backup and catches every exception type, not
        /// only SqlCeException.
        /// </summary>
        public static bool sayimHataliSerilerAktarHepsi(bool aktarilaniSil)
        {
            bool cevap = false;

            string YedekEvrakAdi = frmGiris.evrakDizin + "YedekText\\";
            string yedekEvrakAdiDosya = YedekEvrakAdi + String.Format("{0:dd.MM.yyyy HH.mm.ss}", DateTime.Now) + "-SAYIM.txt";
            if (!System.IO.Directory.Exists(YedekEvrakAdi))
            {
                System.IO.Directory.CreateDirectory(YedekEvrakAdi);
            }
            System.IO.TextWriter yedekyaz = new System.IO.StreamWriter(yedekEvrakAdiDosya, false, System.Text.Encoding.Default);

            SqlCeConnection CeConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);
            CeConnection.Open();

            try
            {
                string txt = "";
                SqlCeRemoteDataAccess rda = new SqlCeRemoteDataAccess(frmGiris.kullanilacakCesa, frmGiris.ceConnStringSirket);
                // Groups by the same ten columns as the SAYIM query and sums only MIKTAR.
                // MUSTERIKODU is again taken from frmGiris.plasiyerKodu.
                SqlCeCommand CeCommand = new SqlCeCommand("SELECT STOKKODU, DEPOKODU, SUM(MIKTAR) AS MIKTAR, BIRIMKODU, EVRAKSERI, FISNO, BARKOD, '" + tirnak(frmGiris.plasiyerKodu) + "' AS MUSTERIKODU, PLASIYERKODU, TARIH, 'False' AS AKTARILDI,SERINO,LOTNO FROM SAYIMHATALISERILER WHERE AKTARILDI='False' GROUP BY STOKKODU, BARKOD, BIRIMKODU, DEPOKODU, EVRAKSERI, FISNO, PLASIYERKODU, TARIH,SERINO,LOTNO", CeConnection);
                SqlCeDataReader ceReader = CeCommand.ExecuteReader();
                while (ceReader.Read())
                {
                    txt = "SET DATEFORMAT ymd INSERT INTO SAYIMHATALISERILER (STOKKODU, " +
                        "DEPOKODU, " +
                        "MIKTAR, " +
                        "BIRIMKODU, " +
                        "EVRAKSERI, " +
                        "FISNO, " +
                        "BARKOD, " +
                        "MUSTERIKODU, " +
                        "PLASIYERKODU, " +
                        "TARIH, " +
                        "AKTARILDI,SERINO,LOTNO) VALUES ('" + tirnak(ceReader["STOKKODU"]) + "','" +
                        tirnak(ceReader["DEPOKODU"]) + "','" +
                        tirnak(ceReader["MIKTAR"]).Replace(",", ".") + "','" +
                        tirnak(ceReader["BIRIMKODU"]) + "','" +
                        tirnak(ceReader["EVRAKSERI"]) + "','" +
                        tirnak(ceReader["FISNO"]) + "','" +
                        tirnak(ceReader["BARKOD"]) + "','" +
                        tirnak(ceReader["MUSTERIKODU"]) + "','" +
                        tirnak(ceReader["PLASIYERKODU"]) + "','" +
                        String.Format("{0:yyyy-MM-dd HH:mm:ss}", ceReader["TARIH"]) + "','" +
                        tirnak(ceReader["AKTARILDI"]) + "','" +
                        tirnak(ceReader["SERINO"]) + "','" +
                        tirnak(ceReader["LOTNO"]) + "')";
                    // Backup first, then submit, so the file records each statement even when its
                    // submit fails.
                    yedekyaz.WriteLine(txt);
                    rda.SubmitSql(txt, frmGiris.connStringSirket);
                    // The match key is again the five columns with TARIH as a date only. It can
                    // touch rows of more than one group when only SERINO, LOTNO, BARKOD, DEPOKODU
                    // or PLASIYERKODU differ.
                    if (aktarilaniSil)
                        txt = "DELETE FROM SAYIMHATALISERILER WHERE EVRAKSERI='" + tirnak(ceReader["EVRAKSERI"]) + "' AND FISNO='" + tirnak(ceReader["FISNO"]) + "' AND STOKKODU='" + tirnak(ceReader["STOKKODU"]) + "' AND TARIH='" + String.Format("{0:yyyy-MM-dd}", ceReader["TARIH"]) + "' AND BIRIMKODU='" + tirnak(ceReader["BIRIMKODU"]) + "'";
                    else
                        txt = "UPDATE SAYIMHATALISERILER SET AKTARILDI='True' WHERE EVRAKSERI='" + tirnak(ceReader["EVRAKSERI"]) + "' AND FISNO='" + tirnak(ceReader["FISNO"]) + "' AND STOKKODU='" + tirnak(ceReader["STOKKODU"]) + "' AND TARIH='" + String.Format("{0:yyyy-MM-dd}", ceReader["TARIH"]) + "' AND BIRIMKODU='" + tirnak(ceReader["BIRIMKODU"]) + "'";
                    SqlCeCommand CeCommand2 = new SqlCeCommand(txt, CeConnection);
                    CeCommand2.ExecuteNonQuery();
                }
                ceReader.Close();
                ceReader = null;
                rda.Dispose();
                CeConnection.Close();
                yedekyaz.Close();
                yedekyaz.Dispose();
                yedekyaz = null;
                cevap = true;
            }
            catch
            {
                CeConnection.Close();
                yedekyaz.Close();
                yedekyaz.Dispose();
                yedekyaz = null;
                // False means some groups may already be sent and handled locally. The backup file
                // shows every statement attempted up to the failure.
                cevap = false;
            }
            CeConnection.Dispose();
            CeConnection = null;
            return cevap;
        }
        /// <summary>
        /// Only rows not yet sent (AKTARILDI 0) are sent. When evrakseri and evrakSira are both
        /// empty, all of them are sent and evrakTipi is ignored. Otherwise only rows matching all
        /// three values are sent.
        /// </summary>
        public static bool stokhar_Beden_hareket_aktar(string evrakseri, string evrakSira, string evrakTipi, bool aktarilaniSil)
        {
            bool cevap = false;
            string YedekEvrakAdi = frmGiris.evrakDizin + "YedekText\\";
            string yedekEvrakAdiDosya = YedekEvrakAdi + String.Format("{0:dd.MM.yyyy HH.mm.ss}", DateTime.Now) + "-STOKHAR_BEDEN_HAREKETLERI.txt";
            if (!System.IO.Directory.Exists(YedekEvrakAdi))
            {
                System.IO.Directory.CreateDirectory(YedekEvrakAdi);
            }
            System.IO.TextWriter yedekyaz = new System.IO.StreamWriter(yedekEvrakAdiDosya, false, System.Text.Encoding.Default);

            SqlCeConnection CeConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);
            CeConnection.Open();
            try
            {
                string txt = "";
                string sql = "";
                // Both values must be empty strings to take the unfiltered query. Null does not
                // equal "", so a null pair takes the filtered branch, where tirnak turns each null
                // into an empty string. If only one value is empty, the filter still runs and
                // compares that column with an empty string.
                if (evrakseri == "" && evrakSira == "")
                    sql = "SELECT * FROM STOKHAR_BEDEN_HAREKETLERI WHERE AKTARILDI=0";
                else
                    sql = "SELECT * FROM STOKHAR_BEDEN_HAREKETLERI WHERE EVRAKSERI='" + tirnak(evrakseri) + "' AND EVRAKSIRA='" + tirnak(evrakSira) + "' AND EVRAKTIPI='" + tirnak(evrakTipi) + "' AND AKTARILDI=0";

                // Created inside the try, so an exception from building the query or opening the
                // reader never reaches this line.
                SqlCeRemoteDataAccess rda = new SqlCeRemoteDataAccess(frmGiris.kullanilacakCesa, frmGiris.ceConnStringSirket);
                SqlCeCommand CeCommand = new SqlCeCommand(sql, CeConnection);
                SqlCeDataReader ceReader = CeCommand.ExecuteReader();
                while (ceReader.Read())
                {
                    // Every occurrence of "DAT" inside EVRAKTIPI is replaced with "DEPOTRANSFER"
                    // before the row reaches the server. MIKTAR and TESLIMMIKTAR have each comma
                    // turned into a dot, so a value such as 12,5 is sent as 12.5.
                    txt = "SET DATEFORMAT ymd INSERT INTO STOKHAR_BEDEN_HAREKETLERI (EVRAKSERI,EVRAKSIRA,SATIRNO,SERINO,STOKKODU,RENKKODU,BEDENKODU,KAVALAKODU,MIKTAR,TESLIMMIKTAR,BIRIMKODU,GIRISCIKISTIPI,NORMALIADE,EVRAKTIPI,BAGLISATIRID) VALUES ('" +
                        tirnak(ceReader["EVRAKSERI"]) + "','" + tirnak(ceReader["EVRAKSIRA"]) + "','" + tirnak(ceReader["SATIRNO"]) + "','" + tirnak(ceReader["SERINO"]) + "','" + tirnak(ceReader["STOKKODU"]) +
                        "','" + tirnak(ceReader["RENKKODU"]) + "','" + tirnak(ceReader["BEDENKODU"]) + "','" + tirnak(ceReader["KAVALAKODU"]) + "','" + tirnak(ceReader["MIKTAR"]).Replace(",", ".") + "','" + tirnak(ceReader["TESLIMMIKTAR"]).Replace(",", ".") +
                        "','" + tirnak(ceReader["BIRIMKODU"]) + "','" + tirnak(ceReader["GIRISCIKISTIPI"]) + "','" + tirnak(ceReader["NORMALIADE"]) + "','" + tirnak(ceReader["EVRAKTIPI"]).Replace("DAT", "DEPOTRANSFER") + "','" + tirnak(ceReader["BAGLISATIRID"]) + "')";
                    yedekyaz.WriteLine(txt);
                    // Submit precedes the local change, so a row whose submit throws keeps
                    // AKTARILDI 0 and is picked again on the next call.
                    rda.SubmitSql(txt, frmGiris.connStringSirket);
                    // Marking writes '1', which the AKTARILDI=0 test in the SELECT then excludes.
                    // Deleting removes the row by its ID.
                    if (aktarilaniSil)
                        txt = "DELETE FROM STOKHAR_BEDEN_HAREKETLERI WHERE ID='" + tirnak(ceReader["ID"]) + "'";
                    else
                        txt = "UPDATE STOKHAR_BEDEN_HAREKETLERI SET AKTARILDI='1' WHERE ID='" + tirnak(ceReader["ID"]) + "'";
                    SqlCeCommand CeCommand2 = new SqlCeCommand(txt, CeConnection);
                    CeCommand2.ExecuteNonQuery();
                }
                ceReader.Close();
                ceReader = null;
                rda.Dispose();
                CeConnection.Close();
                yedekyaz.Close();
                yedekyaz.Dispose();
                yedekyaz = null;
                // True once the matching rows are all sent. When the filter matches nothing, the
                // method still returns true with an empty backup file.
                cevap = true;
            }
            catch
            {
                CeConnection.Close();
                yedekyaz.Close();
                yedekyaz.Dispose();
                yedekyaz = null;
                // Only the connection and the backup writer are closed here. Rows sent before the
                // failure stay deleted or marked locally.
                cevap = false;
            }
            CeConnection.Dispose();
            CeConnection = null;
            return cevap;
        }
    }
}
