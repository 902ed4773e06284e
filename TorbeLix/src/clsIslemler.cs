/*
 * Wraps device and local-database work for a Windows CE client that keeps two SQL Server Compact
 * files: a main file at frmGiris.norveliaDBPath and a company file reached through
 * frmGiris.ceConnStringSirket. GetDeviceID reads the hardware ID through KernelIoControl, and
 * anaDatabaseKur turns it into a licence code when it rebuilds the main file. The static helpers
 * each open their own short-lived connection, run one statement or count query, and return a flag
 * or number. TabloCekSirket and TabloCekSirketTicariSistem refill company tables from a server
 * through Remote Data Access, and they always drop the local table first.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Data.SqlServerCe;
using Microsoft.WindowsCE.Forms;
using System.ComponentModel;
using System.Text;

namespace TorbeLix
{
    partial class clsIslemler
    {
        /// <summary>
        /// Win32 error codes from GetLastWin32Error that GetDeviceID handles itself; any other code
        /// ends in a Win32Exception.
        /// </summary>
        const int ERROR_NOT_SUPPORTED = 50;
        const int ERROR_INSUFFICIENT_BUFFER = 122;

        [DllImport("coredll.dll", SetLastError = true)]
        static extern bool KernelIoControl(int dwIoControlCode, IntPtr lpInBuf, int nInBufSize, byte[] lpOutBuf, int nOutBufSize, ref int lpBytesReturned);

        public static string GetDeviceID()
        {
            // The buffer starts at 20 bytes, which holds five 4-byte header fields: the size, then
            // offset and length for the preset ID and for the platform ID.
            byte[] outbuff = new byte[20];
            int bytesReturned;
            bool done = false;
            int outsize = outbuff.Length;

            // The first 4 bytes carry the buffer size in to the call. When the buffer is too
            // small, the driver writes the size it needs into those same bytes.
            BitConverter.GetBytes(outsize).CopyTo(outbuff, 0);

            bytesReturned = 0;
            // Loops until the IOCTL succeeds. Each insufficient-buffer reply grows the buffer to
            // the size the driver reported, and the IOCTL runs again.
            while (!done)
            {
                if (KernelIoControl(IOCTL_HAL_GET_DEVICEID, IntPtr.Zero, 0, outbuff, outsize, ref bytesReturned))
                {
                    done = true;
                }
                else
                {
                    int error = Marshal.GetLastWin32Error();
                    switch (error)
                    {
                        case ERROR_NOT_SUPPORTED:
                            throw new NotSupportedException("IOCTL_HAL_GET_DEVICEID is not supported on this device", new Win32Exception(error));
                        case ERROR_INSUFFICIENT_BUFFER:
                            // Reads the required size from bytes 0–3. The new buffer gets that
                            // size written back into its header so the next call sees it.
                            outsize = BitConverter.ToInt32(outbuff, 0);
                            outbuff = new byte[outsize];
                            BitConverter.GetBytes(outsize).CopyTo(outbuff, 0);
                            break;
                        default:
                            throw new Win32Exception(error, "Unexpected error");
                    }
                }
            }

            // The offsets are counted from the start of outbuff. Each ID is the run of bytes at
            // its offset, for its stated length.
            int dwPresetIDOffset = BitConverter.ToInt32(outbuff, 4);
            int dwPresetIDSize = BitConverter.ToInt32(outbuff, 8);
            int dwPlatformIDOffset = BitConverter.ToInt32(outbuff, 12);
            int dwPlatformIDSize = BitConverter.ToInt32(outbuff, 16);

            StringBuilder szResult = new StringBuilder();
            // Each byte becomes two uppercase hex digits. For example, preset bytes 0x0A,0xFF give
            // "0AFF", so the result is always twice as many characters as the two ID lengths
            // combined.
            for (int i = dwPresetIDOffset; i < dwPresetIDOffset + dwPresetIDSize; i++)
            {
                szResult.Append(string.Format("{0:X2}", outbuff[i]));
            }
            szResult.Append("-");
            for (int i = dwPlatformIDOffset; i < dwPlatformIDOffset + dwPlatformIDSize; i++)
            {
                szResult.Append(string.Format("{0:X2}", outbuff[i]));
            }
            // The dash between the two IDs is removed here. The caller therefore gets one
            // continuous hex string.
            return szResult.ToString().Replace("-", "");
        }

        /// <summary>
        /// Returns the fallback only when deger is null or the empty string. Any other text,
        /// whitespace included, is returned unchanged.
        /// </summary>
        public string degerBosIse(string deger, string degerBosIseDonecekDeger)
        {
            string dondurulecek;
            dondurulecek = deger;

            if (deger == "" || deger == null) dondurulecek = degerBosIseDonecekDeger;

            return dondurulecek;
        }

        public bool degerBosIse(bool deger, bool degerBosIseDonecekDeger)
        {
            bool dondurulecek;
            dondurulecek = deger;

            if (deger.ToString() == "") dondurulecek = degerBosIseDonecekDeger;

            return dondurulecek;
        }

        public float degerBosIse(float deger, float degerBosIseDonecekDeger)
        {
            float dondurulecek;
            dondurulecek = deger;

            if (deger.ToString() == "") dondurulecek = degerBosIseDonecekDeger;

            return dondurulecek;
        }

        //filtre olarak kullanılmak üzere saat dakika saniye ekleyerek timestamp alıyoruz
        public static int timeStamp(DateTime tarih)
        {
            TimeSpan span = (tarih - new DateTime(1970, 1, 1, 0, 0, 0));
            return (int)span.TotalSeconds;
        }

        /// <summary>
        /// Runs one non-query statement on the company database and returns true only if it
        /// finished. If mesajCiksinmi is set, it also shows a success box, or an error box that
        /// includes the SQL text. Only SqlCeException is caught, so other exceptions reach the
        /// caller.
        /// </summary>
        public static bool sqlCalistir(string sql, bool mesajCiksinmi)
        {
            bool dondurulecek = false;
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                SqlCeCommand cmd = new SqlCeCommand(sql, conn);
                cmd.ExecuteNonQuery();
                if (mesajCiksinmi)
                {
                    MessageBox.Show("İşlem Yapıldı.", "...:::Bilgi:::...", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                }
                conn.Close();
                dondurulecek = true;
            }
            catch (SqlCeException SQLCeExcep)
            {
                if (mesajCiksinmi)
                {
                    clsSistem.sqlExceptionGoster(SQLCeExcep, SQLCeExcep.Message.ToString() + "\r\n" + sql, "Sorgu Çalıştır", "clsIslemler");
                }
                conn.Close();
                dondurulecek = false;
            }
            conn.Dispose(); conn = null;
            return dondurulecek;
        }


        /// <summary>
        /// Counts SEVKIYATLARIMIZ rows that match all five key values. Null strings are sent as ""
        /// so every parameter has a value. Any exception is swallowed and gives 0, so a failed
        /// check looks the same as "no row".
        /// </summary>
        public static int sevkiyatVarmi(string evrakSeri, int evrakSira, string alisSatisTipi, string evrakTipi, string normalIade)
        {
            string sql = "SELECT COUNT(*) AS SAYI FROM SEVKIYATLARIMIZ WHERE EVRAKSERI=@EVRAKSERI AND EVRAKSIRA=@EVRAKSIRA AND ALISSATISTIPI=@ALISSATISTIPI AND EVRAKTIPI=@EVRAKTIPI AND NORMALIADE=@NORMALIADE";
            int sayi = 0;
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                SqlCeCommand cmd = new SqlCeCommand(sql, conn);
                cmd.Parameters.AddWithValue("@EVRAKSERI", (object)evrakSeri ?? "");
                cmd.Parameters.AddWithValue("@EVRAKSIRA", evrakSira.ToString());
                cmd.Parameters.AddWithValue("@ALISSATISTIPI", (object)alisSatisTipi ?? "");
                cmd.Parameters.AddWithValue("@EVRAKTIPI", (object)evrakTipi ?? "");
                cmd.Parameters.AddWithValue("@NORMALIADE", (object)normalIade ?? "");
                SqlCeDataReader SqlCeDr = cmd.ExecuteReader();
                // COUNT(*) always returns one row, and the number is read back through its text
                // form.
                if (SqlCeDr.Read())
                {
                    sayi = int.Parse(SqlCeDr["SAYI"].ToString());
                }
                SqlCeDr.Close(); SqlCeDr.Dispose(); SqlCeDr = null;
                conn.Close();
            }
            catch
            {
                conn.Close();
            }
            conn.Dispose(); conn = null;
            return sayi;
        }

        /// <summary>
        /// Returns true when at least one row in masterTabloAdi has this series and sequence. The
        /// table name goes straight into the SQL because a table name can't be a parameter.
        /// </summary>
        public static bool evrakVarmi(string evrakSeri, string evrakSira, string masterTabloAdi)
        {
            bool dondurulecek = false;
            int sonuc = 0;
            string sql = "SELECT COUNT(*) AS SONUC FROM " + masterTabloAdi + " WHERE EVRAKSERI=@EVRAKSERI AND EVRAKSIRA=@EVRAKSIRA";
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            // Open runs outside the try, so a connection failure reaches the caller instead of
            // becoming false.
            conn.Open();
            try
            {
                SqlCeCommand cmd = new SqlCeCommand(sql, conn);
                cmd.Parameters.AddWithValue("@EVRAKSERI", (object)evrakSeri ?? "");
                cmd.Parameters.AddWithValue("@EVRAKSIRA", (object)evrakSira ?? "");
                SqlCeDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {

                    sonuc = int.Parse(dr["SONUC"].ToString());
                }
                dr.Close(); dr.Dispose(); dr = null;
                conn.Close();

                if (sonuc > 0)
                {
                    dondurulecek = true;
                }
            }
            catch
            {
                dondurulecek = false;
                conn.Close();
            }
            conn.Dispose(); conn = null;
            return dondurulecek;
        }

        /// <summary>
        /// Returns true when the day of Ftarih is on or after the day of the latest TARIH in
        /// masterTabloAdi. Both sides are reduced to their date before comparing, so only whole
        /// days count.
        /// </summary>
        public static bool evrakTarihKontrol(DateTime Ftarih, string masterTabloAdi)
        {
            bool dondurulecek = false;

            // Starting value kept if no row is read: today at midnight.
            DateTime tbsonTarih = DateTime.Parse(string.Format("{0:yyyy-MM-dd 00:00:00}", DateTime.Today));
            string sql = "SELECT MAX(TARIH) AS SONUC FROM " + masterTabloAdi;

            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            conn.Open();
            try
            {
                SqlCeCommand cmd = new SqlCeCommand(sql, conn);
                SqlCeDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    // MAX over an empty table gives NULL, which reads back as empty text. A fixed
                    // early date then stands in, so any Ftarih passes.
                    if (dr["SONUC"].ToString() == "" || dr["SONUC"].ToString() == null) //null bir deger olursa 
                    {
                        tbsonTarih = DateTime.Parse("1900-01-01 00:00:00");
                    }
                    else
                    {
                        tbsonTarih = DateTime.Parse(dr["SONUC"].ToString());
                    }
                }
                dr.Close(); dr.Dispose(); dr = null;
                conn.Close();

                // The latest stored date is set to 00:00:01 and Ftarih to 23:59:01 on their own
                // days. A same-day Ftarih therefore always wins: a stored 15:30 and an Ftarih of
                // 08:00 on that day give 23:59:01 ≥ 00:00:01, so the result is true, while the day
                // before gives false.
                tbsonTarih = DateTime.Parse(string.Format("{0:yyyy-MM-dd 00:00:01}", tbsonTarih)); // tarih bilgisinden saat bilgisini uçurdum ...
                Ftarih = DateTime.Parse(string.Format("{0:yyyy-MM-dd 23:59:01}", Ftarih));

                if (Ftarih >= tbsonTarih)
                {
                    dondurulecek = true;
                }

            }
            catch
            {
                dondurulecek = false;
                conn.Close();
            }
            conn.Dispose(); conn = null;
            return dondurulecek;
        }

        /// <summary>
        /// Writes one shipment row. It inserts when sevkiyatVarmi finds no match and updates
        /// otherwise. The count runs on its own separate connection before this command is built.
        /// </summary>
        public static void sevkiyatlarimizaKaydet(string evrakSeri, int evrakSira, string musteriKodu, string evrakTipi, string alisSatisTipi, int aktarildi, string normalIade, bool mesajCiksinmi, string adresNo, string adresKodu)
        {

            string sql = "";
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                if (sevkiyatVarmi(evrakSeri, evrakSira, alisSatisTipi, evrakTipi, normalIade) == 0)
                {
                    // A new row gets the same current time in both SIPARISBASLANGIC and
                    // SIPARISBITIS.
                    sql = "INSERT INTO SEVKIYATLARIMIZ (EVRAKSERI,EVRAKSIRA,MUSTERIKODU,EVRAKTIPI,ALISSATISTIPI,AKTARILDI,NORMALIADE,SIPARISBASLANGIC,SIPARISBITIS,ADRESNO,ADRESKODU) VALUES (@EVRAKSERI,@EVRAKSIRA,@MUSTERIKODU,@EVRAKTIPI,@ALISSATISTIPI,@AKTARILDI,@NORMALIADE,@SIPARISBASLANGIC,@SIPARISBITIS,@ADRESNO,@ADRESKODU)";
                }
                else
                {
                    // An existing row keeps its start time, and only AKTARILDI, the end time and
                    // the address fields change.
                    sql = "UPDATE SEVKIYATLARIMIZ SET AKTARILDI=@AKTARILDI,SIPARISBITIS=@SIPARISBITIS,ADRESNO=@ADRESNO,ADRESKODU=@ADRESKODU WHERE EVRAKSERI=@EVRAKSERI AND EVRAKSIRA=@EVRAKSIRA AND ALISSATISTIPI=@ALISSATISTIPI AND MUSTERIKODU=@MUSTERIKODU AND EVRAKTIPI=@EVRAKTIPI AND NORMALIADE=@NORMALIADE";
                }
                SqlCeCommand cmd = new SqlCeCommand(sql, conn);
                cmd.Parameters.AddWithValue("@EVRAKSERI", (object)evrakSeri ?? "");
                cmd.Parameters.AddWithValue("@EVRAKSIRA", evrakSira.ToString());
                cmd.Parameters.AddWithValue("@MUSTERIKODU", (object)musteriKodu ?? "");
                cmd.Parameters.AddWithValue("@EVRAKTIPI", (object)evrakTipi ?? "");
                cmd.Parameters.AddWithValue("@ALISSATISTIPI", (object)alisSatisTipi ?? "");
                cmd.Parameters.AddWithValue("@AKTARILDI", aktarildi.ToString());
                cmd.Parameters.AddWithValue("@NORMALIADE", (object)normalIade ?? "");
                // The times are sent as "yyyy-MM-dd HH:mm:ss" text, not as DateTime values.
                cmd.Parameters.AddWithValue("@SIPARISBASLANGIC", string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now));
                cmd.Parameters.AddWithValue("@SIPARISBITIS", string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now));
                cmd.Parameters.AddWithValue("@ADRESNO", (object)adresNo ?? "");
                cmd.Parameters.AddWithValue("@ADRESKODU", (object)adresKodu ?? "");
                cmd.ExecuteNonQuery();
                if (mesajCiksinmi)
                {
                    MessageBox.Show("İşlem Yapıldı.", "...:::Bilgi:::...", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                }
                conn.Close();
            }
            catch (SqlCeException SQLCeExcep)
            {
                if (mesajCiksinmi)
                {
                    clsSistem.sqlExceptionGoster(SQLCeExcep, SQLCeExcep.Message.ToString() + "\r\n" + sql, "Sorgu Çalıştır", "clsIslemler");
                }
                conn.Close();
            }
            conn.Dispose(); conn = null;
        }

        /// <summary>
        /// Runs one non-query statement on the main database. All exceptions are swallowed and
        /// nothing is returned, so callers can't tell whether it failed.
        /// </summary>
        public static void sqlCalistirNorvelia(string sql, bool mesajCiksinmi)
        {
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringNorvelia);
            try
            {
                conn.Open();
                SqlCeCommand cmd = new SqlCeCommand(sql, conn);
                cmd.ExecuteNonQuery();
                if (mesajCiksinmi)
                {
                    MessageBox.Show("İşlem Yapıldı.", "...:::Bilgi:::...", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                }
                conn.Close();
            }
            catch
            {
                conn.Close();
            }
            conn.Dispose(); conn = null;
        }

        /// <summary>
        /// Rebuilds the main database from nothing: it computes the licence code, deletes and
        /// recreates the file, then fills it when baglantiVarmi(baglantiDurumu) is true. Only
        /// SqlCeException is caught and shown.
        /// </summary>
        public void anaDatabaseKur(string paketTuru, bool baglantiDurumu)
        {
            try
            {
                string lisansKodu = "";

                // Each known package puts its own fixed prefix and suffix around the first 30 hex
                // characters of the device ID. Substring throws ArgumentOutOfRangeException if the
                // ID has fewer than 30 characters (15 bytes). Because the code is built before any
                // file is touched, a device-ID failure leaves the existing database in place.
                if (paketTuru == "STANDART")
                {
                    lisansKodu = "838468-" + GetDeviceID().Replace("-", "").Substring(0, 30) + "-4948";
                }
                else if (paketTuru == "GOLD")
                {
                    lisansKodu = "717976-" + GetDeviceID().Replace("-", "").Substring(0, 30) + "-5048";
                }
                else if (paketTuru == "PRO")
                {
                    lisansKodu = "808279-" + GetDeviceID().Replace("-", "").Substring(0, 30) + "-5148";
                }
                else if (paketTuru == "DEPO")
                {
                    lisansKodu = "686980-" + GetDeviceID().Replace("-", "").Substring(0, 30) + "-5048";
                }
                else
                {
                    // An unknown package name gets a fixed code that doesn't depend on the device.
                    lisansKodu = "000000-000000000000000000000000000000-0000";
                }
                if (!Directory.Exists(frmGiris.norveliaDBDir))
                {
                    Directory.CreateDirectory(frmGiris.norveliaDBDir);
                }
                // Any existing main database is deleted, so all data in it is lost before
                // CreateDatabase runs.
                if (File.Exists(frmGiris.norveliaDBPath))
                {
                    File.Delete(frmGiris.norveliaDBPath);
                }

                SqlCeEngine sqlCeEngine = new SqlCeEngine("Data Source=" + frmGiris.norveliaDBPath);
                sqlCeEngine.CreateDatabase();
                sqlCeEngine.Dispose();
                MessageBox.Show("Ana Database Olusturuldu");

                if (baglantiVarmi(baglantiDurumu))
                {
                    // Four tables are pulled first. The local tables KULLANICIHATIRLA and LISANS
                    // are then created, and the LISANS row can only be inserted after its CREATE.
                    // These statements run through sqlCalistirNorvelia, so their failures are
                    // silent.
                    TabloCekNorvelia("SIRKETLER", " WHERE 1=1");
                    TabloCekNorvelia("KULLANICILAR", " WHERE 1=1");
                    TabloCekNorvelia("SABLONMASTER", " WHERE 1=1");
                    TabloCekNorvelia("SABLONDETAY", " WHERE 1=1");
                    sqlCalistirNorvelia("CREATE TABLE KULLANICIHATIRLA(ID int IDENTITY(1,1) NOT NULL, KULLANICIADI  NVARCHAR(50) PRIMARY KEY NOT NULL, SIFRE NVARCHAR(50) NULL, BENIHATIRLA BIT NULL, SIFREMIHATIRLA BIT NULL, OTOMATIKOTURUM  BIT NULL, SIRKET NVARCHAR(50) NULL)", false);
                    sqlCalistirNorvelia("CREATE TABLE LISANS(PAKETADI NVARCHAR(50) PRIMARY KEY NOT NULL, LISANSKODU NVARCHAR(50) NOT NULL)", false);
                    // The package name and licence code are concatenated straight into the INSERT
                    // text.
                    sqlCalistirNorvelia("INSERT INTO LISANS(PAKETADI,LISANSKODU) VALUES ('" + paketTuru + "','" + lisansKodu + "')", false);
                    MessageBox.Show("Ana Database İçin Veriler Alındı");
                }
                else
                {
                    MessageBox.Show("Ana Database İçin Veriler Baglantı Kurulamadığından Alınamadı");
                }


            }
            catch (SqlCeException SQLCeExcep)
            {
                MessageBox.Show("Hata" + SQLCeExcep.Message.ToString());
            }

        }


        /// <summary>
        /// Deletes the company database file and creates an empty one. Every exception is swallowed
        /// without a message.
        /// </summary>
        public void sirketDatabaseKur()
        {
            SqlCeEngine sqlCeEngine = new SqlCeEngine(frmGiris.ceConnStringSirket);
            try
            {

                // The file path is taken as the text after the first '=' in the connection string.
                // This only gives a clean path when the string has exactly one '=', as in "Data
                // Source=path".
                string[] dosya = frmGiris.ceConnStringSirket.Split('=');
                string sirketCihaz = dosya[1].ToString();

                if (File.Exists(sirketCihaz))
                {
                    File.Delete(sirketCihaz);
                }

                sqlCeEngine.CreateDatabase(); sqlCeEngine.Dispose(); sqlCeEngine = null;
                MessageBox.Show("Şirket Database Olusturuldu");
            }
            catch { }
        }

        /// <summary>
        /// Creates the company schema on one open connection by running the command texts held in
        /// MUSTERI through SAYIMHATALISERILER, in that order. The first SqlCeException stops the
        /// rest and is shown in a message box.
        /// </summary>
        public void TabloOlustur()
        {
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                SqlCeCommand cmd = new SqlCeCommand(MUSTERI, conn); cmd.ExecuteNonQuery();//yeni
                cmd = new SqlCeCommand(PLASIYERLER, conn); cmd.ExecuteNonQuery();//yeni
                cmd = new SqlCeCommand(STOKHAR, conn); cmd.ExecuteNonQuery();//yeni
                cmd = new SqlCeCommand(FATURAMASTER, conn); cmd.ExecuteNonQuery();//yeni
                cmd = new SqlCeCommand(SIPARISMASTER, conn); cmd.ExecuteNonQuery();//yeni
                cmd = new SqlCeCommand(SIPARISDETAY, conn); cmd.ExecuteNonQuery();//yeni
                cmd = new SqlCeCommand(ZIYARET, conn); cmd.ExecuteNonQuery();//yeni
                cmd = new SqlCeCommand(ZIYARET2, conn); cmd.ExecuteNonQuery();//yeni
                cmd = new SqlCeCommand(CARIHAREKETLER, conn); cmd.ExecuteNonQuery();//yeni
                cmd = new SqlCeCommand(IRSALIYEMASTER, conn); cmd.ExecuteNonQuery();
                cmd = new SqlCeCommand(IRSALIYEBUGUN, conn); cmd.ExecuteNonQuery();
                cmd = new SqlCeCommand(DATMASTER, conn); cmd.ExecuteNonQuery();
                cmd = new SqlCeCommand(DATDETAY, conn); cmd.ExecuteNonQuery();
                cmd = new SqlCeCommand(EVRAKSERITAKIP, conn); cmd.ExecuteNonQuery();
                cmd = new SqlCeCommand(MENU, conn); cmd.ExecuteNonQuery();
                cmd = new SqlCeCommand(VERSIYON, conn); cmd.ExecuteNonQuery();
                cmd = new SqlCeCommand(ARACKM, conn); cmd.ExecuteNonQuery();
                cmd = new SqlCeCommand(ETIKET, conn); cmd.ExecuteNonQuery();
                cmd = new SqlCeCommand(SAYIM, conn); cmd.ExecuteNonQuery();
                cmd = new SqlCeCommand(SAYIMHATALISERILER, conn); cmd.ExecuteNonQuery();
                // sqlCalistir opens its own second connection, and it runs only after the VERSIYON
                // table has been created above.
                sqlCalistir("INSERT INTO VERSIYON (VERSIYON) VALUES (2102)", false);
                conn.Close();


                // TabloCekSirket drops any local table with the same name before pulling. The
                // PLASIYERLER table created above is therefore replaced by the server's copy.
                TabloCekSirket("PLASIYERLER", "SELECT * FROM  PLASIYERLER");//yeni
                TabloCekSirket("KDVORANLARI", "SELECT * FROM KDVORANLARI");//yeni
            }
            catch
            (SqlCeException SQLCeExcep)
            {
                conn.Close();
                MessageBox.Show(SQLCeExcep.Message.ToString() + " Tablolar Olusturulurken Hata Olustu", "TABLO OLUSTURMA HATASI", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

            }

        }

        /// <summary>
        /// Refills one company table from the server: tabloKontrolSirket drops the local table,
        /// then an RDA Pull rebuilds it from the query's result with tracking off. A Pull into a
        /// table that already exists fails, which is why the drop comes first.
        /// </summary>
        public void TabloCekSirket(string tblAdi, string sql)
        {
            tabloKontrolSirket(tblAdi);
            SqlCeRemoteDataAccess remote = new SqlCeRemoteDataAccess();
            try
            {
                remote.InternetUrl = frmGiris.kullanilacakCesa;
                remote.LocalConnectionString = frmGiris.ceConnStringSirket;
                // "Hata" is passed as the error-table name, and the server is reached through
                // frmGiris.connStringSirket.
                remote.Pull(tblAdi, sql, frmGiris.connStringSirket, RdaTrackOption.TrackingOff, "Hata");
            }
            catch (SqlCeException SQLCeExcep)
            {
                if (MessageBox.Show("Sistemle bağlantı sağlanamıyor!\nDetaylı bilgi almak istermisiniz ?", "Bağlantı Testi", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                {
                    clsSistem.sqlExceptionGoster(SQLCeExcep, sql, "Sistemden veri al", "clsIslemler");
                }
            }
            remote.Dispose(); remote = null;
        }

        /// <summary>
        /// Same as TabloCekSirket, but the pull reads through frmGiris.connStringSirketTicariSistem
        /// and shows a different message on failure.
        /// </summary>
        public void TabloCekSirketTicariSistem(string tblAdi, string sql)
        {
            tabloKontrolSirket(tblAdi);
            SqlCeRemoteDataAccess remote = new SqlCeRemoteDataAccess();
            try
            {
                remote.InternetUrl = frmGiris.kullanilacakCesa;
                remote.LocalConnectionString = frmGiris.ceConnStringSirket;
                remote.Pull(tblAdi, sql, frmGiris.connStringSirketTicariSistem, RdaTrackOption.TrackingOff, "Hata");
            }
            catch (SqlCeException SQLCeExcep)
            {
                if (MessageBox.Show("Sunucuya beklediği dışında bir komut gönderildi.\nDetaylı bilgi almak istermisiniz?", "Soru", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                {
                    clsSistem.sqlExceptionGoster(SQLCeExcep, sql, "Ticari Sistem veri çekme işleminde hata", "clsIslemler");
                }
            }
            remote.Dispose(); remote = null;
        }

        /// <summary>
        /// If a table with this name exists in the company database, its rows are deleted and then
        /// the table is dropped. A missing table is left alone, and SqlCeException is swallowed.
        /// </summary>
        public void tabloKontrolSirket(string tabloAdi)
        {

            string tbAdi = tabloAdi.ToString();
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {

                conn.Open();
                SqlCeDataReader esRdr;
                SqlCeCommand cmdEs = conn.CreateCommand();
                // Looks the name up in INFORMATION_SCHEMA.TABLES, so the check reads the catalogue
                // without touching the table itself.
                cmdEs.CommandText = "SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME=@TABLE_NAME";
                cmdEs.Parameters.AddWithValue("@TABLE_NAME", tbAdi.ToString());

                esRdr = cmdEs.ExecuteReader();
                if (esRdr.Read()) //TABLO VE VERI VARSA SIL
                {
                    // The table name is concatenated because identifiers can't be parameters.
                    // Clearing the parameters lets the same command object run the DROP.
                    SqlCeCommand cmdEsDel = new SqlCeCommand("DELETE FROM " + tbAdi.ToString(), conn);
                    cmdEsDel.ExecuteReader();

                    cmdEs.Parameters.Clear();
                    cmdEs.CommandText = "DROP TABLE " + tbAdi.ToString();
                    cmdEs.ExecuteReader();

                }
                esRdr.Close(); esRdr = null;
                conn.Close();

            }
            catch
            (SqlCeException)
            {
                conn.Close();
            }

            conn.Dispose(); conn = null;
        }

        /// <summary>
        /// Veriler Aktarılmamışmı
        /// </summary>
        /// <returns></returns>
        public bool aktarilmamisCariHareketVarmi()
        {
            // Returns true when CARIHAREKETLER has any row with AKTARILDI=0 and GELENMI='H'. Any
            // exception leaves the result false.
            bool dondurulecek = false;
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();

                string sql = "SELECT COUNT(*) AS SONUC FROM CARIHAREKETLER WHERE AKTARILDI=0 AND GELENMI='H'";
                SqlCeCommand cmd = new SqlCeCommand(sql, conn);
                SqlCeDataReader sDr = cmd.ExecuteReader();

                if (sDr.Read())
                {
                    // The count is compared as text, so any result other than "0" counts as
                    // pending.
                    if (sDr["SONUC"].ToString() != "0")
                    {
                        dondurulecek = true;
                    }
                }
                sDr.Close(); sDr.Dispose(); sDr = null;
                conn.Close();

            }
            catch
            {
                conn.Close();
            }
            conn.Dispose(); conn = null;
            return dondurulecek;
        }



    }
}
