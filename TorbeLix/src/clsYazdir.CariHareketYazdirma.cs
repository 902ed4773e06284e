/*
 * Builds a customer account statement for one customer code and date range as a text file, then
 * hands that file to a printer routine picked by a type code. The three public statement methods
 * share one flow: write the header, query CARIHAREKETLER for the customer's movements in date
 * order, write one row per movement while summing debit and credit, write totals and the balance,
 * close the file, then dispatch on yazdirmaTipi. They differ in column layout and trailer lines,
 * and the Argox variant has one extra printer route. For type "3", YazdirCasio reads the finished
 * file back, uses the Calib Bluetooth library to find the device whose address matches the given
 * string, and writes the text to it through a serial port opened with PortOpen and released with
 * PortClose. The file path and the port and connection settings come from static members of
 * frmGiris.
 */
using System;
using System.Data;
using System.Windows.Forms;

using System.Data.SqlServerCe;

using System.IO;
using System.Data.SqlClient;
using System.Text;
using System.Globalization;

using Api = Calib.BluetoothLibNet.Api;
using BTST_LOCALINFO = Calib.BluetoothLibNet.BTST_LOCALINFO;
using BTST_DEVICEINFO = Calib.BluetoothLibNet.BTST_DEVICEINFO;


namespace TorbeLix
{
    partial class clsYazdir
    {


        #region bluetooth toshibasamlariyam com 6 a göre gönder işlemine hazır
        /// <summary>
        /// Opens PortName and returns its handle, or returns the invalid handle value unchanged
        /// when opening fails so the caller can test for -1. Only on success are the timeouts and
        /// line settings applied.
        /// </summary>
        private System.IntPtr PortOpen(string PortName, uint Baudrate, byte Data, byte Parity, byte StopBit, uint SendTime, uint RecvTime)
        {
            System.IntPtr hPort;
            CalibCs.SerialFuncCs.DCB stDCB = new CalibCs.SerialFuncCs.DCB();
            CalibCs.SerialFuncCs.COMMTIMEOUTS stCOMTime = new CalibCs.SerialFuncCs.COMMTIMEOUTS();

            // Share mode 0 asks for exclusive access, and OPEN_EXISTING only opens a port that
            // already exists, so a port held by another program or a missing port gives the
            // invalid handle.
            hPort = CalibCs.SerialFuncCs.CreateFile(PortName,
                       CalibCs.SerialFuncCs.GENERIC_READ | CalibCs.SerialFuncCs.GENERIC_WRITE,
                       0,
                       IntPtr.Zero,
                       CalibCs.SerialFuncCs.OPEN_EXISTING,
                       CalibCs.SerialFuncCs.FILE_ATTRIBUTE_NORMAL,
                       IntPtr.Zero);
            // On failure no timeouts or DCB fields are touched, because there is no handle to
            // apply them to.
            if ((int)hPort == CalibCs.SerialFuncCs.INVALID_HANDLE_VALUE)
            {
                return hPort;
            }

            // The current timeouts are read first so that only the fields set below change. With
            // the interval and both multipliers at 0, each read or write is bounded by the fixed
            // constant alone, whatever the byte count.
            CalibCs.SerialFuncCs.GetCommTimeouts(hPort, ref stCOMTime);
            stCOMTime.ReadIntervalTimeout = 0;
            stCOMTime.ReadTotalTimeoutMultiplier = 0;
            // The read timeout is RecvTime and the write timeout SendTime.
            stCOMTime.ReadTotalTimeoutConstant = RecvTime;
            stCOMTime.WriteTotalTimeoutMultiplier = 0;
            stCOMTime.WriteTotalTimeoutConstant = SendTime;
            CalibCs.SerialFuncCs.SetCommTimeouts(hPort, ref stCOMTime);
            // The current DCB is read back before the four fields are overwritten, so every other
            // line setting keeps its driver value. In the Win32 DCB encoding the caller's 8, 0, 0
            // mean 8 data bits, no parity and one stop bit.
            CalibCs.SerialFuncCs.GetCommState(hPort, ref stDCB);
            stDCB.BaudRate = Baudrate;
            stDCB.Parity = Parity;
            stDCB.ByteSize = Data;
            stDCB.StopBits = StopBit;
            CalibCs.SerialFuncCs.SetCommState(hPort, ref stDCB);

            return hPort;

        }



        /******************************************************************************
        Function: PortWrite
        Type: UINT
        Parameters:	buffer : [I] write buffer
                        noBytes: [I] number of bytes to write
                        hPort  : [I] port handle
        Returns: 	1 : Write Fail
                     else : Write bytes
        Description: Write the buffer to the serial port
        *******************************************************************************/

        private UInt32 PortWrite(byte[] buffer, UInt32 noBytes, System.IntPtr hPort)
        {
            // Starts at 0 so a call that writes nothing and succeeds returns 0.
            UInt32 bytesWrote = 0;

            // WriteFile fills bytesWrote with the count actually sent; that count is returned when
            // the call succeeds.
            if (CalibCs.SerialFuncCs.WriteFile(hPort, buffer, noBytes, ref bytesWrote, IntPtr.Zero) == false)
            {
                bytesWrote = 1;
            }

            return bytesWrote;
        }



        /******************************************************************************
        Function: PortClose
        Type: void
        Parameters:	hPort : [I] port handle
        Returns: 	-	
        Description: Close the operating serial port
        *******************************************************************************/

        private void PortClose(System.IntPtr hPort)
        {
            // Lets the caller pass the handle straight from PortOpen without checking it first; an
            // invalid handle is skipped.
            if ((int)hPort != CalibCs.SerialFuncCs.INVALID_HANDLE_VALUE)
            {
                CalibCs.SerialFuncCs.CloseHandle(hPort);

            }
        }
        #endregion

        /// <summary>
        /// Sends the text file at dosyayolu to the Bluetooth device whose address equals
        /// casioBluetooth. The steps must run in order: load the library, read, change and register
        /// local settings, search for devices, find the address, register and make that device the
        /// default serial device, then open COM6, write and close. Every failure after BTInitialize
        /// shows a message and calls BTDeInitialize before returning.
        /// </summary>
        public void YazdirCasio(string dosyayolu, string casioBluetooth)
        {

            BTST_LOCALINFO LocalDeviceInfo = new BTST_LOCALINFO();
            // Sixteen slots, matching the 0x10 capacity passed to BTInquiry below; each element is
            // created here so the loop can fill its fields.
            BTST_DEVICEINFO[] RemoteDeviceInfo = new BTST_DEVICEINFO[16];
            for (int i = 0; i < 16; i++)
            {
                RemoteDeviceInfo[i] = new BTST_DEVICEINFO();
            }

            int pNumberOfDevices;
            int errorCode;
            bool bprinterBulundu;

            int index;
            int ij;
            int k;
            int printerIndex = 0;

            // The address to look for, compared later against the first 17 characters of each
            // found device's address.
            string yeniad = casioBluetooth;

            TextReader readFile234 = null;
            // The file is read as UTF-8, the encoding StreamWriter uses by default when the
            // statement methods write it.
            readFile234 = new StreamReader(dosyayolu, Encoding.UTF8);
            string line234;
            string stringTmpTxt = "";
            while ((line234 = readFile234.ReadLine()) != null)
            {
                // Each '*' is turned into a space before turkcelestir runs, so the asterisk
                // trailer rows go out as blank lines; every line then ends with CR LF.
                line234 = turkcelestir(line234.Replace("*", " "));
                stringTmpTxt = stringTmpTxt + line234 + "\r\n";
            }
            readFile234.Close();
            readFile234 = null;


            // ASCII encoding gives one byte per character and writes '?' for any character outside
            // ASCII.
            System.Text.Encoding enc = System.Text.Encoding.ASCII;
            byte[] buffer = enc.GetBytes(stringTmpTxt);


            // Bluetooth Kütüphanesi Yükleniyor
            Cursor.Current = Cursors.WaitCursor;
            // The wait cursor covers the library load; it is reset right after, whatever the
            // result.
            errorCode = Api.BTInitialize();
            Cursor.Current = Cursors.Default;

            // Here the library did not load, so no BTDeInitialize call follows.
            if (errorCode != 0x00)
            {
                MessageBox.Show("BT Yükleme Hatası", "Error");

                return;
            }

            // Local Cihaz Bilgisine Alınıyor
            string textStr = new string(' ', 82);
            // The name and address fields get blank character buffers (82 and 18 characters) for
            // BTGetLocalInfo to fill.
            LocalDeviceInfo.LocalName = textStr.ToCharArray();
            LocalDeviceInfo.LocalAddress = "                  ".ToCharArray();
            LocalDeviceInfo.LocalDeviceMode = 0;
            LocalDeviceInfo.LocalClass1 = 0;
            LocalDeviceInfo.LocalClass2 = 0;
            LocalDeviceInfo.LocalClass3 = 0;
            LocalDeviceInfo.Authentication = false;
            LocalDeviceInfo.Encryption = false;


            errorCode = Api.BTGetLocalInfo(LocalDeviceInfo);
            if (errorCode != 0x00)
            {
                MessageBox.Show("BT Bilgi Alma Hatası", "Error");
                Api.BTDeInitialize();

                return;
            }

            // Local Cihaza Ait Bilgiler Set Ediliyor
            LocalDeviceInfo.LocalDeviceMode = 5;
            // Authentication and encryption stay off in the settings that are written back and
            // registered.
            LocalDeviceInfo.Authentication = false;
            LocalDeviceInfo.Encryption = false;


            errorCode = Api.BTSetLocalInfo(LocalDeviceInfo);
            if (errorCode != 0x00)
            {
                MessageBox.Show("Bluetooth Sürücüler  Set Edilemedi", "Error");
                Api.BTDeInitialize();

                return;
            }

            // Makes the settings just set take effect; the search below runs only if this
            // succeeds.
            errorCode = Api.BTRegisterLocalInfo();
            if (errorCode != 0x00)
            {
                MessageBox.Show("BT Kayıt Hatası Oluştu", "Error");
                Api.BTDeInitialize();

                return;
            }

            // Başka Cihaz Aranıyor
            pNumberOfDevices = 0x10;
            // pNumberOfDevices goes in by reference as the array's capacity, 16, and the value
            // left in it is used below as the count of found devices.
            Cursor.Current = Cursors.WaitCursor;
            errorCode = Calib.BluetoothLibNet.Api.BTInquiry(IntPtr.Zero, ref pNumberOfDevices, 5000);
            Cursor.Current = Cursors.Default;

            if (errorCode != 0x00)
            {
                MessageBox.Show("BT Arama Hatası", "Error");
                Api.BTDeInitialize();

                return;
            }

            // Remote cihaz bilgilerini al
            bprinterBulundu = false;

            // Rebuilds the 82-space buffer that each found device's name and address fields are
            // cut from.
            textStr = "";
            for (k = 0; k < 82; k++)
            {
                textStr += " ";
            }

            // Only the first pNumberOfDevices slots are reset: blank name and address buffers,
            // zeroed flags and classes, and all 16 UUID bytes cleared.
            for (ij = 0; ij < pNumberOfDevices; ij++)
            {
                RemoteDeviceInfo[ij].DeviceErrorFlag = 0;
                RemoteDeviceInfo[ij].DeviceHandle = 0;
                RemoteDeviceInfo[ij].DeviceName = textStr.ToCharArray();
                // Characters 1 to 18 of the blank buffer give an 18-character address buffer.
                RemoteDeviceInfo[ij].DeviceAddress = textStr.Substring(1, 18).ToCharArray();
                RemoteDeviceInfo[ij].LocalClass1 = 0;
                RemoteDeviceInfo[ij].LocalClass2 = 0;
                RemoteDeviceInfo[ij].LocalClass3 = 0;
                RemoteDeviceInfo[ij].ProfileNumber = 0;

                for (index = 0; index < 0x10; index++)
                {
                    RemoteDeviceInfo[ij].ProfileUUID[index] = 0x00;
                }
            }
            // Fills the prepared slots with details of the devices found; any nonzero code ends
            // the method in the else branch.
            errorCode = Api.BTGetDeviceInfo(RemoteDeviceInfo, pNumberOfDevices, 0);

            if (errorCode == 0x00)
            {

                for (index = 0; index < pNumberOfDevices; index++)
                {
                    string Deviceadresbilgi = "";
                    // Only the first 17 address characters are joined for the comparison, so
                    // casioBluetooth must be exactly those 17 characters.
                    for (int bilgiindex = 0; bilgiindex < 17; bilgiindex++)
                    {
                        Deviceadresbilgi += RemoteDeviceInfo[index].DeviceAddress[bilgiindex].ToString();
                    }

                    // Every device is checked; if more than one matches, each is registered and
                    // printerIndex ends on the last match.
                    if (Deviceadresbilgi == yeniad)
                    {
                        errorCode = Api.BTGetServiceInfo(RemoteDeviceInfo[index]);

                        errorCode = Api.BTRegisterDeviceInfo(RemoteDeviceInfo[index]);
                        if (errorCode != 0x00)
                        {
                            MessageBox.Show("BT Kayıt printer Bilgi Hatası", "Error");
                            Api.BTDeInitialize();

                            return;
                        }

                        bprinterBulundu = true;
                        // Remembers which slot holds the matched device for BTSetDefaultDevice
                        // below.
                        printerIndex = index;
                    }

                } // end for
            }
            else
            {
                MessageBox.Show("BT Sürücü Bilgisi alınamadı hatası", "Error");
                Api.BTDeInitialize();

                return;
            }

            // Reached with no match when no found address equals casioBluetooth, including when
            // the search found no devices.
            if (!bprinterBulundu)
            {
                MessageBox.Show("BT Printer Bulunamadı!", "Error");
                Api.BTDeInitialize();

                return;
            }

            // Binds the matched device as the default for the serial profile before COM6 is opened
            // and written.
            errorCode = Api.BTSetDefaultDevice(RemoteDeviceInfo[printerIndex], "BTPORT_SERIAL");
            if (errorCode != 0x00)
            {
                MessageBox.Show("BT Printer Default olarak Set Edilemedi Hatası", "Error");
                Api.BTDeInitialize();

                return;
            }

            // COM6 at 9600 baud, 8 data bits, no parity, one stop bit, with 3000 as both the write
            // and the read timeout constant.
            IntPtr hPort = PortOpen("COM6:", 9600, 8, 0, 0, 3000, 3000);

            switch (hPort.ToInt32())
            {
                case -1:
                    MessageBox.Show("BT Açılamadı Hatası", "Error");
                    Api.BTDeInitialize();

                    return;

                default:
                    // With ASCII encoding the string length equals buffer.Length, so the whole
                    // buffer is offered to WriteFile.
                    if (PortWrite(buffer, (uint)stringTmpTxt.Length, hPort) == 1)
                    {
                        MessageBox.Show("BT Yazma Hatası", "Error");
                    }
                    MessageBox.Show("BT Yazdırlıyor...", "OK");
                    break;
            }

            // The port is closed before the library is unloaded.
            PortClose(hPort);

            Api.BTDeInitialize();
        }

        /// <summary>
        /// Both fields are created with every clsYazdir instance; the methods in this part open
        /// their own local connection instead of using connCls.
        /// </summary>
        private clsEvraklar clsCariHareket = new clsEvraklar();
        private SqlCeConnection connCls = new SqlCeConnection(frmGiris.ceConnStringSirket);

        /// <summary>
        /// Writes the wide statement to CH.txt and prints it according to yazdirmaTipi. If anything
        /// fails while the rows are written, the error is shown and nothing is printed.
        /// </summary>
        public void cariHareketYazdir(string musteriKodu, string unvan, string dovizTipi, string yazdirmaTipi, DateTime ilkTarih, DateTime sonTarih)
        {
            // Every statement overwrites the same file, so a new run replaces the last one;
            // CreateDirectory does nothing when the folder is already there.
            string dosyayolu = frmGiris.ceSirketDbYol + "\\Evraklar\\CH.txt";
            Directory.CreateDirectory(frmGiris.ceSirketDbYol + "\\Evraklar");
            if (File.Exists(dosyayolu)) { File.Delete(dosyayolu); }

            // StreamWriter uses UTF-8 by default, which YazdirCasio expects when it reads the file
            // back.
            TextWriter writefile234 = new StreamWriter(dosyayolu);
            writefile234.WriteLine("                         CARI HESAP EKSTRESI                          ");
            writefile234.WriteLine("                                                  Tarih:" + staticSoldanOkuSolaDayali(string.Format("{0:dd.MM.yyyy}", (sonTarih)), 12));
            // The period printed is ilkTarih to sonTarih, the movements the query below lists.
            writefile234.WriteLine(staticSoldanOkuSolaDayali(string.Format("{0:dd.MM.yyyy}", (ilkTarih)), 12) + "-" + staticSoldanOkuSolaDayali(string.Format("{0:dd.MM.yyyy}", (sonTarih)), 12));
            writefile234.WriteLine("Kodu :" + musteriKodu);
            writefile234.WriteLine("Unvan :" + unvan);
            writefile234.WriteLine("======================================================================");
            writefile234.WriteLine("TARIH         EVRAK NO     ACIKLAMA          BORC              ALACAK ");
            writefile234.WriteLine("======================================================================");

            // Running totals built from every row the reader returns; both stay 0 when the
            // customer has no movements in the range, so the balance prints as 0.00.
            float toplamAlacak = 0;
            float toplamBorc = 0;

            // This connection is opened and closed within this call only.
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);

            try
            {
                conn.Open();
                // The amounts come back as text made by CONVERT style 1, with thousands commas
                // (e.g. "1,234.50"). float.Parse here uses the invariant culture.
                string strListe = "SELECT EVRAKSERI, EVRAKSIRANO, TARIH, CONVERT(NVARCHAR,CONVERT(MONEY, ALACAK),1) AS ALACAK, CONVERT(NVARCHAR,CONVERT(MONEY, BORC),1) AS BORC, ACIKLAMA, HAREKETTURU FROM CARIHAREKETLER WHERE MUSTERIKODU=@musteriKodu AND TARIH BETWEEN @ilkTarih AND @sonTarih ORDER BY TARIH ASC";

                SqlCeCommand cmd = new SqlCeCommand(strListe, conn);
                // A null customer code is sent as an empty string, so the query runs and matches
                // only rows whose code is empty.
                cmd.Parameters.AddWithValue("@musteriKodu", musteriKodu ?? "");
                // The bounds run from midnight on ilkTarih to 23:59:59 on sonTarih, so BETWEEN
                // includes every movement on the last day as well.
                cmd.Parameters.AddWithValue("@ilkTarih", string.Format("{0:yyyy-MM-dd 00:00:00}", ilkTarih));
                cmd.Parameters.AddWithValue("@sonTarih", string.Format("{0:yyyy-MM-dd 23:59:59}", sonTarih));
                SqlCeDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {

                    // Each row adds its own credit and debit to the totals before the row is
                    // written.
                    toplamAlacak = toplamAlacak + float.Parse(reader["ALACAK"].ToString(), CultureInfo.InvariantCulture);
                    toplamBorc = toplamBorc + float.Parse(reader["BORC"].ToString(), CultureInfo.InvariantCulture);
                    // One line per movement: date, document series and number joined, description,
                    // then debit and credit.
                    writefile234.WriteLine(
                      staticSoldanOkuSolaDayali(string.Format("{0:dd.MM.yyyy}", (reader["TARIH"])), 12) + "  " +
                      staticSoldanOkuSolaDayali((reader["EVRAKSERI"]).ToString() + (reader["EVRAKSIRANO"]).ToString(), 10) + "  " +
                      staticSoldanOkuSagaDayali((reader["ACIKLAMA"]).ToString(), 9) + " " +
                      staticSoldanOkuSagaDayali(string.Format("{0:#,##0.00}", (reader["BORC"]).ToString()), 15) + "    " +
                      staticSoldanOkuSagaDayali(string.Format("{0:#,##0.00}", (reader["ALACAK"]).ToString()), 15));
                }
                reader.Close();
                conn.Close();

                writefile234.WriteLine("                                       -------------     --------------");
                // The totals are formatted with two decimals and thousands grouping in the current
                // culture.
                writefile234.WriteLine("                                          " + string.Format("{0:#,##0.00}", (toplamBorc)) + "           " + string.Format("{0:#,##0.00}", (toplamAlacak)));
                // Balance is total debit minus total credit with the currency text appended; for
                // debits of 1,500.00 and credits of 400.00 it prints "Bakiye:1,100.00" then
                // dovizTipi.
                writefile234.WriteLine("Bakiye:" + string.Format("{0:#,##0.00}", (toplamBorc - toplamAlacak)) + dovizTipi);
                // These asterisk rows follow the balance, so they are the last lines of the
                // printout.
                writefile234.WriteLine("***********************************************************");
                writefile234.WriteLine("***********************************************************");


                writefile234.WriteLine("***********************************************************");
                writefile234.WriteLine("***********************************************************");
                writefile234.WriteLine("***********************************************************");
                writefile234.WriteLine("***********************************************************");
                writefile234.WriteLine("***********************************************************");
                writefile234.WriteLine("***********************************************************");
                writefile234.WriteLine("***********************************************************");
                writefile234.WriteLine("***********************************************************");

                writefile234.WriteLine("***********************************************************");
                writefile234.WriteLine("***********************************************************");
                // The writer is closed here on success. On an exception it is closed in the catch
                // block, the error is shown and nothing is printed.
                writefile234.Close();
                writefile234 = null;
            }
            catch (Exception ex)
            {
                if (writefile234 != null) { writefile234.Close(); }
                writefile234 = null;
                conn.Close();
                MessageBox.Show(ex.Message, "Error");
                return;
            }

            // Types "0" to "3" print through blueToothPort2; "4" only leaves the file on disk; any
            // other value, null included, uses direkYazdir2 on blueToothPort with 130 instead of
            // 80.
            if (yazdirmaTipi == "0") { direkYazdir0(frmGiris.blueToothPort2, dosyayolu, 80); }
            else if (yazdirmaTipi == "1") { direkYazdir1(frmGiris.blueToothPort2, dosyayolu, 80); }
            else if (yazdirmaTipi == "2") { direkYazdir2(frmGiris.blueToothPort2, dosyayolu, 80); }
            else if (yazdirmaTipi == "3") { YazdirCasio(dosyayolu, frmGiris.blueToothPort2); }
            else if (yazdirmaTipi == "4") { }
            else { direkYazdir2(frmGiris.blueToothPort, dosyayolu, 130); }
        }

        /// <summary>
        /// Same query, totals and dispatch as cariHareketYazdir, with a layout for WOOSIM printers.
        /// The Tarih label starts two columns further left, the description column is 8 wide behind
        /// a single space, and only two asterisk rows follow the balance.
        /// </summary>
        public void cariHareketYazdirWOOSIM(string musteriKodu, string unvan, string dovizTipi, string yazdirmaTipi, DateTime ilkTarih, DateTime sonTarih)
        {
            string dosyayolu = frmGiris.ceSirketDbYol + "\\Evraklar\\CH.txt";
            Directory.CreateDirectory(frmGiris.ceSirketDbYol + "\\Evraklar");

            if (File.Exists(dosyayolu)) { File.Delete(dosyayolu); }

            // The file path, the delete and the header follow the same rules as in
            // cariHareketYazdir.
            TextWriter writefile234 = new StreamWriter(dosyayolu);
            writefile234.WriteLine("                         CARI HESAP EKSTRESI                          ");
            writefile234.WriteLine("                                                Tarih:" + staticSoldanOkuSolaDayali(string.Format("{0:dd.MM.yyyy}", (sonTarih)), 12));
            writefile234.WriteLine(staticSoldanOkuSolaDayali(string.Format("{0:dd.MM.yyyy}", (ilkTarih)), 12) + "-" + staticSoldanOkuSolaDayali(string.Format("{0:dd.MM.yyyy}", (sonTarih)), 12));
            writefile234.WriteLine("Kodu :" + musteriKodu);
            writefile234.WriteLine("Unvan :" + unvan);
            writefile234.WriteLine("======================================================================");
            writefile234.WriteLine("TARIH         EVRAK NO     ACIKLAMA          BORC              ALACAK ");
            writefile234.WriteLine("======================================================================");

            float toplamAlacak = 0;
            float toplamBorc = 0;
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);

            try
            {
                conn.Open();

                string strListe = "SELECT EVRAKSERI, EVRAKSIRANO, TARIH, CONVERT(NVARCHAR,CONVERT(MONEY, ALACAK),1) AS ALACAK, CONVERT(NVARCHAR,CONVERT(MONEY, BORC),1) AS BORC, ACIKLAMA, HAREKETTURU FROM CARIHAREKETLER WHERE MUSTERIKODU=@musteriKodu AND TARIH BETWEEN @ilkTarih AND @sonTarih ORDER BY TARIH ASC";

                SqlCeCommand cmd = new SqlCeCommand(strListe, conn);
                cmd.Parameters.AddWithValue("@musteriKodu", musteriKodu ?? "");
                cmd.Parameters.AddWithValue("@ilkTarih", string.Format("{0:yyyy-MM-dd 00:00:00}", ilkTarih));
                cmd.Parameters.AddWithValue("@sonTarih", string.Format("{0:yyyy-MM-dd 23:59:59}", sonTarih));
                SqlCeDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {

                    toplamAlacak = toplamAlacak + float.Parse(reader["ALACAK"].ToString(), CultureInfo.InvariantCulture);
                    toplamBorc = toplamBorc + float.Parse(reader["BORC"].ToString(), CultureInfo.InvariantCulture);

                    // The row uses the same fields as the wide layout; only the description width
                    // and the space before it differ.
                    writefile234.WriteLine(
                      staticSoldanOkuSolaDayali(string.Format("{0:dd.MM.yyyy}", (reader["TARIH"])), 12) + "  " +
                      staticSoldanOkuSolaDayali((reader["EVRAKSERI"]).ToString() + (reader["EVRAKSIRANO"]).ToString(), 10) + " " +
                      staticSoldanOkuSagaDayali((reader["ACIKLAMA"]).ToString(), 8) + " " +
                      staticSoldanOkuSagaDayali(string.Format("{0:#,##0.00}", (reader["BORC"]).ToString()), 15) + "    " +
                      staticSoldanOkuSagaDayali(string.Format("{0:#,##0.00}", (reader["ALACAK"]).ToString()), 15));
                }
                reader.Close();
                conn.Close();

                writefile234.WriteLine("                                       -------------     --------------");
                writefile234.WriteLine("                                          " + string.Format("{0:#,##0.00}", (toplamBorc)) + "           " + string.Format("{0:#,##0.00}", (toplamAlacak)));
                writefile234.WriteLine("Bakiye:" + string.Format("{0:#,##0.00}", (toplamBorc - toplamAlacak)) + dovizTipi);
                // Just two trailer rows follow the balance in this layout.
                writefile234.WriteLine("***********************************************************");
                writefile234.WriteLine("***********************************************************");


                writefile234.Close();
                writefile234 = null;
            }
            catch (Exception ex)

            {


                if (writefile234 != null) { writefile234.Close(); }
                writefile234 = null;
                conn.Close();
                MessageBox.Show(ex.Message, "Error");
                return;
            }



            if (yazdirmaTipi == "0") { direkYazdir0(frmGiris.blueToothPort2, dosyayolu, 80); }
            else if (yazdirmaTipi == "1") { direkYazdir1(frmGiris.blueToothPort2, dosyayolu, 80); }
            else if (yazdirmaTipi == "2") { direkYazdir2(frmGiris.blueToothPort2, dosyayolu, 80); }
            else if (yazdirmaTipi == "3") { YazdirCasio(dosyayolu, frmGiris.blueToothPort2); }
            else if (yazdirmaTipi == "4") { }
            else { direkYazdir2(frmGiris.blueToothPort, dosyayolu, 130); }
        }

        /// <summary>
        /// Builds a narrower statement for Argox printers, with shorter header rules, a compact
        /// column heading and smaller widths for the row values. For type "0" with an ARGOX3230B as
        /// yazici2 the file goes out in one send; every other case uses the same dispatch as the
        /// other two methods.
        /// </summary>
        public void cariHareketYazdirArgox(string musteriKodu, string unvan, string dovizTipi, string yazdirmaTipi, DateTime ilkTarih, DateTime sonTarih)
        {
            // The folder name is joined without a separator, so the file lands inside an Evraklar
            // folder only when ceSirketDbYol already ends in one.
            string dosyayolu = frmGiris.ceSirketDbYol + "Evraklar\\CH.txt";
            Directory.CreateDirectory(frmGiris.ceSirketDbYol + "Evraklar");

            if (File.Exists(dosyayolu)) { File.Delete(dosyayolu); }




            TextWriter writefile234 = new StreamWriter(dosyayolu);




            // The header, rule lines and column titles are shorter than in the other two layouts.
            writefile234.WriteLine("              CARI HESAP EKSTRESI              ");
            writefile234.WriteLine("              Tarih:" + staticSoldanOkuSolaDayali(string.Format("{0:dd.MM.yyyy}", (sonTarih)), 12));
            writefile234.WriteLine(staticSoldanOkuSolaDayali(string.Format("{0:dd.MM.yyyy}", (ilkTarih)), 12) + "-" + staticSoldanOkuSolaDayali(string.Format("{0:dd.MM.yyyy}", (sonTarih)), 12));
            writefile234.WriteLine(" Kodu :" + musteriKodu);
            writefile234.WriteLine(" Unvan:" + unvan);
            writefile234.WriteLine("================================================");
            writefile234.WriteLine(" TARIH   EVRAK NO ACIKLAMA      BORC      ALACAK");
            writefile234.WriteLine("================================================");
            float toplamAlacak = 0;
            float toplamBorc = 0;
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);

            try
            {
                conn.Open();

                string strListe = "SELECT EVRAKSERI, EVRAKSIRANO, TARIH, CONVERT(NVARCHAR,CONVERT(MONEY, ALACAK),1) AS ALACAK, CONVERT(NVARCHAR,CONVERT(MONEY, BORC),1) AS BORC, ACIKLAMA, HAREKETTURU FROM CARIHAREKETLER WHERE MUSTERIKODU=@musteriKodu AND TARIH BETWEEN @ilkTarih AND @sonTarih ORDER BY TARIH ASC";

                SqlCeCommand cmd = new SqlCeCommand(strListe, conn);
                cmd.Parameters.AddWithValue("@musteriKodu", musteriKodu ?? "");
                cmd.Parameters.AddWithValue("@ilkTarih", string.Format("{0:yyyy-MM-dd 00:00:00}", ilkTarih));
                cmd.Parameters.AddWithValue("@sonTarih", string.Format("{0:yyyy-MM-dd 23:59:59}", sonTarih));
                SqlCeDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {

                    toplamAlacak = toplamAlacak + float.Parse(reader["ALACAK"].ToString(), CultureInfo.InvariantCulture);
                    toplamBorc = toplamBorc + float.Parse(reader["BORC"].ToString(), CultureInfo.InvariantCulture);
                    // Description, debit and credit get much smaller widths here than in the wide
                    // layout.
                    writefile234.WriteLine(
                      staticSoldanOkuSolaDayali(string.Format("{0:dd.MM.yyyy}", (reader["TARIH"])), 12) + "  " +
                      staticSoldanOkuSolaDayali((reader["EVRAKSERI"]).ToString() + (reader["EVRAKSIRANO"]).ToString(), 10) + " " +
                      staticSoldanOkuSagaDayali((reader["ACIKLAMA"]).ToString(), 5) + " " +
                      staticSoldanOkuSagaDayali(string.Format("{0:#,##0.00}", (reader["BORC"]).ToString()), 6) + "    " +
                      staticSoldanOkuSagaDayali(string.Format("{0:#,##0.00}", (reader["ALACAK"]).ToString()), 6));
                }
                reader.Close();
                conn.Close();

                // Totals and balance are indented to sit under the narrow debit and credit
                // columns.
                writefile234.WriteLine("                               -------   ------");
                writefile234.WriteLine("                               " + string.Format("{0:#,##0.00}", (toplamBorc)) + "    " + string.Format("{0:#,##0.00}", (toplamAlacak)));
                writefile234.WriteLine("                            Bakiye:   " + string.Format("{0:#,##0.00}", (toplamBorc - toplamAlacak)) + dovizTipi);
                writefile234.WriteLine("********************************************");
                writefile234.WriteLine("********************************************");


                writefile234.WriteLine("********************************************");
                writefile234.WriteLine("********************************************");
                writefile234.WriteLine("********************************************");
                writefile234.WriteLine("********************************************");
                writefile234.WriteLine("********************************************");
                writefile234.WriteLine("********************************************");
                writefile234.WriteLine("********************************************");


                writefile234.Close();
                writefile234 = null;
            }
            catch (Exception ex)
            {
                if (writefile234 != null) { writefile234.Close(); }
                writefile234 = null;
                conn.Close();
                MessageBox.Show(ex.Message, "Error");
                return;
            }

            // For type "0" an ARGOX3230B gets the whole file through direkYazdirTopluTextGonder
            // with 47, and the method returns so the general dispatch below does not print it a
            // second time.
            if (yazdirmaTipi == "0")
            {
                if (PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.ARGOX3230B)
                {
                    direkYazdirTopluTextGonder(frmGiris.blueToothPort2, dosyayolu, 47);
                    return;
                }
            }



            // Reached for every type other than "0", and for "0" when yazici2 is not an
            // ARGOX3230B; the mapping is the same as in the other statement methods.
            if (yazdirmaTipi == "0") { direkYazdir0(frmGiris.blueToothPort2, dosyayolu, 80); }
            else if (yazdirmaTipi == "1") { direkYazdir1(frmGiris.blueToothPort2, dosyayolu, 80); }
            else if (yazdirmaTipi == "2") { direkYazdir2(frmGiris.blueToothPort2, dosyayolu, 80); }
            else if (yazdirmaTipi == "3") { YazdirCasio(dosyayolu, frmGiris.blueToothPort2); }
            else if (yazdirmaTipi == "4") { }
            else { direkYazdir2(frmGiris.blueToothPort, dosyayolu, 130); }
        }
    }
}
