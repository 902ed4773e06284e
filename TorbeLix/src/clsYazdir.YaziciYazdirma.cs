/*
 * Prints a document stored as a text file on several kinds of mobile printer: two printer SDK
 * objects (Bluebird and Pidion), SmartDevicePrintEngine logical pages, and raw writes to a
 * SerialPort at 9600 baud, 8 data bits, no parity, one stop bit. Most paths read the file as UTF-8
 * lines, remove runs of 32 spaces, turn '*' into a space, skip lines that end up empty, and, when
 * a collected total above zero is passed, add a footer of two amounts formatted by sayiCevir. The
 * SDK paths retry through the class-level counter pidionYazdirmaDenemeSayisi, which they raise on
 * each exception. The serial helpers each open the port, write, and close it again, showing "Evrak
 * Yazdırılamadı" when an exception is caught. Two private SQL CE queries build a one-line summary
 * of quantities per unit for a document.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Microsoft.WindowsCE.Forms;
using System.Windows.Forms;
using System.IO;
using System.Data.SqlServerCe;
using System.IO.Ports;
using System.Threading;

namespace TorbeLix
{
    partial class clsYazdir
    {
        /// <summary>
        /// Reads the file twice: first to count its lines, then to print them through the Bluebird
        /// printer opened on port 0, after setting density 3, font set 2 / index 0 and line spacing
        /// 5 and printing a header line. It returns true only when the printer opened and the whole
        /// pass ran without an exception. An empty file or a failed Open returns false without a
        /// retry. Only an exception makes the outer while loop run again, and that stops once
        /// pidionYazdirmaDenemeSayisi reaches 4.
        /// </summary>
        public bool YazdirPidion1300(string dosyayolu, string evrakSeri, string evrakSira, float yapilanTahsilatToplami, float kalanTahsilatToplami)
        {
            // Created once before the retry loop, so every attempt reuses the same printer object.
            Bluebird.Printer.Printer yazici = new Bluebird.Printer.Printer();
            bool hatasiz = false;
            while (true)
            {
                try
                {
                    string satirTxt = "";
                    // This first pass only counts lines; the count then bounds the second read, so
                    // that ReadLine is never called past the end of the file.
                    TextReader oku = new StreamReader(dosyayolu, Encoding.UTF8);
                    int satirSayisi = 0;
                    while ((satirTxt = oku.ReadLine()) != null)
                    {
                        satirSayisi++;
                    }
                    oku.Close();
                    oku = null;
                    Thread.Sleep(50);
                    if (satirSayisi > 0)
                    {

                        // When Open fails, nothing is printed and hatasiz stays false, but the
                        // close and reopen steps below still run.
                        if (yazici.Open(0))
                        {
                            UInt32 density, fontListIndex, fontIndex;
                            density = 3;
                            fontListIndex = 2;
                            fontIndex = 0;
                            yazici.SetDensity(density);
                            yazici.RegisterFontFromSet(fontListIndex, fontIndex);
                            yazici.SetLineSpacing(5);
                            // The header is printed with 26 as the second argument; body lines and
                            // the footer pass 0.
                            yazici.PrintText("Demo Firma\r\n",26);
                            TextReader okunanSatirlar = new StreamReader(dosyayolu, Encoding.UTF8);
                            int say = 1;
                            for (int i = 0; i < satirSayisi + 1; i++)
                            {
                                // Each run of exactly 32 spaces is removed. A line of only 32
                                // spaces becomes empty and is skipped, while a line of 40 spaces
                                // keeps 8 and is still printed.
                                satirTxt = okunanSatirlar.ReadLine().Replace("                                ", "").Replace("*", " ");
                                if (satirTxt != "")
                                {
                                    yazici.PrintText(satirTxt + "\r\n", 0);
                                }
                                say++;
                                // say starts at 1 and grows once per line read, so the loop stops
                                // after the file's last line.
                                if (say > satirSayisi)
                                {
                                    break;
                                }
                            }
                            okunanSatirlar.Close();
                            okunanSatirlar = null;
                            // The footer appears only for a positive collected total. The
                            // remaining total is printed beside it even when that amount is zero.
                            if (yapilanTahsilatToplami > 0)
                            {
                                yazici.PrintText("--------------------------------", 0);
                                yazici.PrintText("Betaald :" + sayiCevir(yapilanTahsilatToplami.ToString(), 2), 0);
                                yazici.PrintText("N.T.B.  :" + sayiCevir(kalanTahsilatToplami.ToString(), 2), 0);
                                yazici.PrintText("--------------------------------", 0);
                            }
                            // Five lines of 32 spaces follow the text, so the printer outputs
                            // blank lines after the document.
                            yazici.PrintText("                                ", 0);
                            yazici.PrintText("                                ", 0);
                            yazici.PrintText("                                ", 0);
                            yazici.PrintText("                                ", 0);
                            yazici.PrintText("                                ", 0);
                            // A WaitUntilPrintEnd result of 1 is reported as a paper problem.
                            // hatasiz is still set to true afterwards.
                            if (yazici.WaitUntilPrintEnd() == 1)
                            {
                                MessageBox.Show("Kağıt Yok", "Printer problem");
                            }
                            yazici.Close();
                            hatasiz = true;
                        }
                        // After the print, and also after a failed Open, the port is closed if it
                        // is still open, then opened and closed once more.
                        Thread.Sleep(50);
                        if (yazici.IsOpened())
                        {
                            yazici.Close();
                        }
                        Thread.Sleep(50);
                        if (yazici.Open(0))
                        {
                            yazici.Close();
                        }
                    }
                }
                catch (Exception)
                {
                    // On any exception the printer is opened and closed, the result becomes false
                    // and the shared counter goes up. Below 4 the whole sequence, line counting
                    // included, starts again; otherwise the method falls through to the break and
                    // returns false.
                    if (yazici.Open(0))
                    {
                        yazici.Close();
                    }
                    hatasiz = false;
                    Thread.Sleep(50);
                    pidionYazdirmaDenemeSayisi++;
                    if (pidionYazdirmaDenemeSayisi<4)
                    {
                        continue;
                    }
                }
                // Reached after a normal pass, or after the retries run out.
                break;
            }
            return hatasiz;
        }
        /// <summary>
        /// Follows the same flow as YazdirPidion1300 on a Pidion.DCC.v35 printer, using
        /// PrintTextLine with Options.None and no header or density settings. Unlike that method,
        /// it sets hatasiz to true at the end of the try whether or not the file had lines or the
        /// printer opened, so only repeated exceptions produce false.
        /// </summary>
        public bool YazdirPidion1300_eskiCalisan(string dosyayolu, string evrakSeri, string evrakSira, float yapilanTahsilatToplami, float kalanTahsilatToplami)
        {
            // One printer object serves every retry of the loop below.
            Pidion.DCC.v35.Printer yazici = new Pidion.DCC.v35.Printer();
            bool hatasiz = false;
            while (true)
            {
                try
                {
                    string satirTxt = "";
                    TextReader oku = new StreamReader(dosyayolu, Encoding.UTF8);
                    int satirSayisi = 0;
                    while ((satirTxt = oku.ReadLine()) != null)
                    {
                        satirSayisi++;
                    }
                    oku.Close();
                    oku = null;
                    Thread.Sleep(50);
                    if (satirSayisi > 0)
                    {
                        if (yazici.Open(0))
                        {
                            TextReader okunanSatirlar = new StreamReader(dosyayolu, Encoding.UTF8);
                            int say = 1;
                            // Same line rules as the Bluebird path: 32-space runs are removed, '*'
                            // becomes a space, and the loop stops after the file's last line.
                            for (int i = 0; i < satirSayisi + 1; i++)
                            {
                                satirTxt = okunanSatirlar.ReadLine().Replace("                                ", "").Replace("*", " ");
                                if (satirTxt != "")
                                {
                                    yazici.PrintTextLine(satirTxt, Pidion.DCC.v35.Printer.Options.None);
                                }
                                say++;
                                if (say > satirSayisi)
                                {
                                    break;
                                }
                            }
                            okunanSatirlar.Close();
                            okunanSatirlar = null;
                            if (yapilanTahsilatToplami > 0)
                            {
                                yazici.PrintTextLine("--------------------------------", Pidion.DCC.v35.Printer.Options.None);
                                yazici.PrintTextLine("Betaald :" + sayiCevir(yapilanTahsilatToplami.ToString(), 2), Pidion.DCC.v35.Printer.Options.None);
                                yazici.PrintTextLine("N.T.B.  :" + sayiCevir(kalanTahsilatToplami.ToString(), 2), Pidion.DCC.v35.Printer.Options.None);
                                yazici.PrintTextLine("--------------------------------", Pidion.DCC.v35.Printer.Options.None);
                            }
                            yazici.PrintTextLine("                                ", Pidion.DCC.v35.Printer.Options.None);
                            yazici.PrintTextLine("                                ", Pidion.DCC.v35.Printer.Options.None);
                            yazici.PrintTextLine("                                ", Pidion.DCC.v35.Printer.Options.None);
                            yazici.PrintTextLine("                                ", Pidion.DCC.v35.Printer.Options.None);
                            yazici.PrintTextLine("                                ", Pidion.DCC.v35.Printer.Options.None);
                            if (yazici.WaitUntilPrintEnd() == 1)
                            {
                                MessageBox.Show("Kağıt Yok", "Printer problem");
                            }
                            yazici.Close();
                            // After the print, Close is followed by Dispose.
                            yazici.Dispose();
                            hatasiz = true;
                        }
                        Thread.Sleep(50);
                        if (yazici.IsOpened())
                        {
                            yazici.Close();
                        }
                        Thread.Sleep(50);
                        if (yazici.Open(0))
                        {
                            yazici.Close();
                            yazici.Dispose();
                        }
                    }
                    // Reached after any pass without an exception, so an empty file or a failed
                    // Open still returns true.
                    hatasiz = true;
                }
                catch (Exception)
                {
                    // The exception path matches YazdirPidion1300: reopen and close, raise the
                    // counter, retry while it is below 4.
                    if (yazici.Open(0))
                    {
                        yazici.Close();
                    }
                    hatasiz = false;
                    Thread.Sleep(50);
                    pidionYazdirmaDenemeSayisi++;
                    if (pidionYazdirmaDenemeSayisi < 4)
                    {
                        continue;
                    }
                }
                break;
            }
            return hatasiz;
        }
        /// <summary>
        /// Builds the whole receipt as one string and sends it in a single call through
        /// direkYazdirMetin on comPort. It returns false when that call reports failure, and true
        /// after a successful send, once the "Evrak Yazdırılıyor." message has been shown.
        /// </summary>
        public bool YazdirArgox3230B_topluString(string dosyayolu, string comPort, int maxStun, string evrakSeri, string evrakSira, float yapilanTahsilatToplami, float kalanTahsilatToplami)
        {
            bool hatasiz = false;
            // Opened outside the try, so an exception from opening the file reaches the caller
            // instead of the catch below.
            TextReader oku = new StreamReader(dosyayolu, Encoding.UTF8);
            try
            {
                string satirTxt = "";
                String yazilacakText = "";
                String satirlarOz = "";

                while ((satirTxt = oku.ReadLine()) != null)
                {
                    // Uses the same cleanup as the SDK paths: 32-space runs are dropped, '*'
                    // becomes a space, and lines left empty are skipped. Each kept line ends with
                    // "\n".
                    satirlarOz = satirTxt.Replace("                                ", "").Replace("*", " ");
                    if (satirlarOz != "")
                    {
                        yazilacakText = yazilacakText + satirlarOz + "\n";
                    }
                }
                oku.Close();
                oku = null;
                string beklemiyen = "";
                if (yapilanTahsilatToplami > 0)
                {
                    beklemiyen += "--------------------------------\n";
                    beklemiyen = beklemiyen + "Betaald :" + sayiCevir(yapilanTahsilatToplami.ToString(), 2) + "\n";
                    beklemiyen = beklemiyen + "N.T.B.  :" + sayiCevir(kalanTahsilatToplami.ToString(), 2) + "\n";
                    beklemiyen += "--------------------------------\n";
                }
                else
                {
                    // Without a total, four lines that start with a dot and are padded with spaces
                    // are added; the last has no trailing newline.
                    beklemiyen += ".                                \n";
                    beklemiyen += ".                                \n";
                    beklemiyen += ".                                \n";
                    beklemiyen += ".                                ";
                }
                // For cleaned lines "A" and "B" and a total of 0, the result is "A\nB\n\n"
                // followed by the four dot lines.
                string birlestir = yazilacakText + "\n" + beklemiyen;

              
                // direkYazdirMetin catches its own exceptions and tells whether the text was sent.
                if (!direkYazdirMetin(comPort, birlestir, maxStun))
                {
                    // direkYazdirMetin has already shown its error message when it returns false.
                    return false;
                }
                hatasiz = true;
                Thread.Sleep(50);
                // The message appears only after the text has been written to the port.
                MessageBox.Show("Evrak Yazdırılıyor.");
                hatasiz = true;
            }
            catch (Exception)
            {
                hatasiz = false;
                // oku is still open here only when the exception came before the Close above.
                if (oku != null) oku.Close();
                Thread.Sleep(50);
            }
            return hatasiz;
        }
        /// <summary>
        /// Lays the document out on a SmartDevicePrintEngine page on comPort plus ":" and prints it
        /// in one Print call. A separate reader counts all lines and the lines that are not blank
        /// after Trim; the page is sized from those counts, and the reader oku then fills it row by
        /// row from row 1 in column 1. It returns true whenever no exception occurs, even for an
        /// empty file.
        /// </summary>
        public bool YazdirArgox3230B(string dosyayolu, string comPort, int maxStun, string evrakSeri, string evrakSira, float yapilanTahsilatToplami, float kalanTahsilatToplami)
        {
            bool hatasiz = false;
            // This reader serves the second, writing pass; okunanSatirlar below is a separate
            // reader used only for counting.
            TextReader oku = new StreamReader(dosyayolu, Encoding.UTF8);
            try
            {
                SmartDevicePrintEngine yazici = new SmartDevicePrintEngine();
                yazici.Port = comPort + ":";
                string satirTxt = "";
                TextReader okunanSatirlar = new StreamReader(dosyayolu, Encoding.UTF8);
                int satirSayisi = 0;
                int yazdigimizSatirSayisi = 0;              
                while ((satirTxt = okunanSatirlar.ReadLine()) != null)
                {
                    string satirlar2 = satirTxt.Trim();
                    if (satirlar2 != "")
                    {
                        yazdigimizSatirSayisi++;
                    }
                    satirSayisi++;
                }
                okunanSatirlar.Close();
                okunanSatirlar = null;
                // The page is sized from the counts: with maxStun 32 and 20 non-blank lines it is
                // CreatePage(42, 30), and the extra 10 rows leave room for the four footer rows.
                yazici.CreatePage(maxStun+10, yazdigimizSatirSayisi+ 10);
                Thread.Sleep(50);
                if (satirSayisi > 0)
                {
                    int say = 1;
                    // Reads at most satirSayisi - 2 lines: for a 10-line file, i runs from 0 to 7,
                    // so 8 lines are read.
                    for (int i = 0; i < satirSayisi + 1-3; i++)
                    {
                        satirTxt = oku.ReadLine().Replace("                                ", "").Replace("*", " ");
                        string satirlar2 = satirTxt.Trim();
                        if (satirlar2 != "" && satirlar2 != null)
                        {
                            // say is the next free row and grows only when a line is written, so
                            // blank lines leave no gap. turkcelestir receives the cleaned line
                            // before Trim.
                            yazici.WriteToLogicalPage(1, say, turkcelestir(satirTxt));
                            say++;
                        }
                        // say is one more than the rows written so far, so the loop ends once
                        // satirSayisi - 1 rows are filled.
                        if (say == satirSayisi)
                        {
                            break;
                        }
                    }
                    oku.Close();
                    oku = null;

                    // The footer rows, or four rows of spaces, continue at the row after the last
                    // text row.
                    if (yapilanTahsilatToplami > 0)
                    {
                        
                        yazici.WriteToLogicalPage(1, say, "--------------------------------");
                        say++;
                        yazici.WriteToLogicalPage(1, say, "Betaald :" + sayiCevir(yapilanTahsilatToplami.ToString(), 2));
                        say++;
                        yazici.WriteToLogicalPage(1, say, "N.T.B.  :" + sayiCevir(kalanTahsilatToplami.ToString(), 2));
                        say++;
                        yazici.WriteToLogicalPage(1, say, "--------------------------------");
                        say++;
                    }
                    else
                    { 
                        yazici.WriteToLogicalPage(1, say, "                                ");
                        say++;
                        yazici.WriteToLogicalPage(1, say, "                                ");
                        say++;
                        yazici.WriteToLogicalPage(1, say, "                                ");
                        say++;
                        yazici.WriteToLogicalPage(1, say, "                                ");
                        say++;
                    }

                    // The engine is printed and disposed before the confirmation message is shown.
                    yazici.Print();
                    yazici.Dispose();
                    yazici = null;
                    hatasiz = true;
                    Thread.Sleep(50);
                    MessageBox.Show("Evrak Yazdırılıyor.");
                }
                hatasiz = true;
            }
            catch (Exception)
            {
                hatasiz = false;
                // oku is still open here only when the exception came before its Close above.
                if (oku != null) oku.Close();
                 Thread.Sleep(50);
            }
            return hatasiz;
        }
      
        /// <summary>
        /// Same layout and flow as YazdirArgox3230B, including the counts, page size and row
        /// numbering. The only difference is that the footer labels read "Tahsilat" and "Kalan".
        /// </summary>
        public bool YazdirZebraMZ320(string dosyayolu, string comPort, int maxStun, string evrakSeri, string evrakSira, float yapilanTahsilatToplami, float kalanTahsilatToplami)
        {
            bool hatasiz = false;
            TextReader oku = new StreamReader(dosyayolu, Encoding.UTF8);
            try
            {
                SmartDevicePrintEngine yazici = new SmartDevicePrintEngine();
                yazici.Port = comPort + ":";
                string satirTxt = "";
                TextReader okunanSatirlar = new StreamReader(dosyayolu, Encoding.UTF8);
                int satirSayisi = 0;
                int yazdigimizSatirSayisi = 0;
                while ((satirTxt = okunanSatirlar.ReadLine()) != null)
                {
                    string satirlar2 = satirTxt.Trim();
                    if (satirlar2 != "")
                    {
                        yazdigimizSatirSayisi++;
                    }
                    satirSayisi++;
                }
                okunanSatirlar.Close();
                okunanSatirlar = null;
                yazici.CreatePage(maxStun + 10, yazdigimizSatirSayisi + 10);
                Thread.Sleep(50);
                if (satirSayisi > 0)
                {
                    int say = 1;
                    // As in the Argox path, this reads at most satirSayisi - 2 lines and stops
                    // once satirSayisi - 1 rows are written.
                    for (int i = 0; i < satirSayisi + 1 - 3; i++)
                    {
                        satirTxt = oku.ReadLine().Replace("                                ", "").Replace("*", " ");
                        string satirlar2 = satirTxt.Trim();
                        if (satirlar2 != "" && satirlar2 != null)
                        {
                            yazici.WriteToLogicalPage(1, say, turkcelestir(satirTxt));
                            say++;
                        }
                        if (say == satirSayisi)
                        {
                            break;
                        }
                    }
                    oku.Close();
                    oku = null;

                    if (yapilanTahsilatToplami > 0)
                    {                      
                        yazici.WriteToLogicalPage(1, say, "--------------------------------");
                        say++;
                        yazici.WriteToLogicalPage(1, say, "Tahsilat :" + sayiCevir(yapilanTahsilatToplami.ToString(), 2));
                        say++;
                        yazici.WriteToLogicalPage(1, say, "Kalan    :" + sayiCevir(kalanTahsilatToplami.ToString(), 2));
                        say++;
                        yazici.WriteToLogicalPage(1, say, "--------------------------------");
                        say++;
                    }
                    else
                    {
                        yazici.WriteToLogicalPage(1, say, "                                ");
                        say++;
                        yazici.WriteToLogicalPage(1, say, "                                ");
                        say++;
                        yazici.WriteToLogicalPage(1, say, "                                ");
                        say++;
                        yazici.WriteToLogicalPage(1, say, "                                ");
                        say++;
                    }

                    yazici.Print();
                    yazici.Dispose();
                    yazici = null;
                    hatasiz = true;
                    Thread.Sleep(50);
                    MessageBox.Show("Evrak Yazdırılıyor.");
                }
                hatasiz = true;
            }
            catch (Exception)
            {
                hatasiz = false;
                if (oku != null) oku.Close();
                Thread.Sleep(50);
            }
            return hatasiz;
        }
        /// <summary>
        /// Returns one string made of "amount unit   " for each row, where the amounts are sums of
        /// MIKTAR2 grouped by BIRIMTIPI for one document of gelenTabloDetay. For example, rows (3,
        /// A) and (1, B) give "3 A   1 B   ". Open is outside the try, so a connection failure
        /// reaches the caller; a failure during the query returns whatever text was built before
        /// it.
        /// </summary>
        private string koliAdedi(string evrakSeri, string evrakSira ,string tipi, string evrakTipi, string normalIade, string gelenTabloDetay)
        {
            string retVal = "";
            String sql = "";
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            conn.Open();
            try
            {
                if (gelenTabloDetay != "DATDETAY")
                {
                    // The table name is put into the SQL text as given; every filter value is
                    // passed as a parameter.
                    sql = "SELECT BIRIMTIPI, SUM(MIKTAR2) AS MIKTAR2 FROM " + gelenTabloDetay + " WHERE EVRAKSERI=@evrakSeri AND EVRAKSIRA=@evrakSira AND TIPI=@tipi AND EVRAKTIPI=@evrakTipi AND NORMALIADE=@normalIade GROUP BY BIRIMTIPI";
                }
                else
                {
                    // For DATDETAY each matching row selects two empty strings, so each
                    // contributes four spaces: two rows give eight spaces.
                    sql = "SELECT '' AS BIRIMTIPI, '' AS MIKTAR2 FROM " + gelenTabloDetay + " WHERE EVRAKSERI=@evrakSeri AND EVRAKSIRA=@evrakSira";
                }
                SqlCeCommand comm = new SqlCeCommand(sql, conn);
                // A null argument is sent as an empty string, so it matches only empty column
                // values.
                comm.Parameters.AddWithValue("@evrakSeri", evrakSeri ?? "");
                comm.Parameters.AddWithValue("@evrakSira", evrakSira ?? "");
                // The three extra parameters are added only when the SQL text refers to them.
                if (gelenTabloDetay != "DATDETAY")
                {
                    comm.Parameters.AddWithValue("@tipi", tipi ?? "");
                    comm.Parameters.AddWithValue("@evrakTipi", evrakTipi ?? "");
                    comm.Parameters.AddWithValue("@normalIade", normalIade ?? "");
                }
                SqlCeDataReader rs = comm.ExecuteReader();
                while (rs.Read())
                {
                    retVal = retVal + rs["MIKTAR2"].ToString() + " " + rs["BIRIMTIPI"].ToString() + "   ";
                }
                rs.Close();
                conn.Close();
            }
            catch
            {
                conn.Close();
            }
            return retVal;
        }
        /// <summary>
        /// Same pattern as koliAdedi but sums MIKTAR grouped by BIRIMKODU. For DATDETAY it still
        /// groups by unit code and filters only on series and sequence.
        /// </summary>
        private string toplamMiktar(string evrakSeri, string evrakSira, string tipi, string evrakTipi, string normalIade, string gelenTabloDetay)
        {
            string retVal = "";
            String sql = "";
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            conn.Open();
            try
            {
                if (gelenTabloDetay != "DATDETAY")
                {
                    sql = "SELECT BIRIMKODU, SUM(MIKTAR) AS MIKTAR FROM " + gelenTabloDetay + " WHERE EVRAKSERI=@evrakSeri AND EVRAKSIRA=@evrakSira AND TIPI=@tipi AND EVRAKTIPI=@evrakTipi AND NORMALIADE=@normalIade GROUP BY BIRIMKODU";
                }
                else
                {
                    sql = "SELECT BIRIMKODU, SUM(MIKTAR) AS MIKTAR FROM " + gelenTabloDetay + " WHERE EVRAKSERI=@evrakSeri AND EVRAKSIRA=@evrakSira GROUP BY BIRIMKODU";
                }
                SqlCeCommand comm = new SqlCeCommand(sql, conn);
                comm.Parameters.AddWithValue("@evrakSeri", evrakSeri ?? "");
                comm.Parameters.AddWithValue("@evrakSira", evrakSira ?? "");
                if (gelenTabloDetay != "DATDETAY")
                {
                    comm.Parameters.AddWithValue("@tipi", tipi ?? "");
                    comm.Parameters.AddWithValue("@evrakTipi", evrakTipi ?? "");
                    comm.Parameters.AddWithValue("@normalIade", normalIade ?? "");
                }
                SqlCeDataReader rs = comm.ExecuteReader();
                while (rs.Read())
                {
                    // Each group adds "amount unit" followed by three spaces, so the string ends
                    // with those spaces when any row is found.
                    retVal = retVal + rs["MIKTAR"].ToString() + " " + rs["BIRIMKODU"].ToString() + "   ";
                }
                rs.Close();
                conn.Close();
            }
            catch
            {
                conn.Close();
            }
            return retVal;
        }
        /// <summary>
        /// Sends the file line by line over the serial port, pausing 100 ms before and after each
        /// line. A missing file does nothing and shows no message; an exception closes the port and
        /// shows "Evrak Yazdırılamadı".
        /// </summary>
        public void direkYazdirSatirSatir(string comPort, string dosyayolu, int maxStun)
        {
            SerialPort port = new SerialPort(comPort, 9600, Parity.None, 8, StopBits.One);
            try
            {
                if (File.Exists(dosyayolu) == true)
                {
                    // Reads or writes that take longer than 15 seconds throw, which leads to the
                    // catch below.
                    port.WriteTimeout = 15000;
                    port.ReadTimeout = 15000;
                    if (!port.IsOpen)
                    {
                        port.Open();
                    }
                    Thread.Sleep(100);
                    TextReader oku = new StreamReader(dosyayolu);
                    // Output ends at the end of the file or at a marker line "satirSonu". Each line
                    // is padded or aligned by soldanOkuSolaDayali to maxStun before being sent.
                    string satirlar;
                    while ((satirlar = oku.ReadLine()) != null && satirlar != "satirSonu")
                    {
                        Thread.Sleep(100);
                        satirlar=soldanOkuSolaDayali(satirlar,maxStun);
                        // WriteLine adds the port's NewLine after each aligned line, once '*' has
                        // been turned into a space.
                        port.WriteLine(satirlar.Replace("*", " "));
                        Thread.Sleep(100);
                    }
                    oku.Close();
                    oku = null;
                    Thread.Sleep(100);
                    if (port.IsOpen)
                    {
                        port.Close();
                    }
                }
            }
            catch (Exception)
            {
                if (port.IsOpen)
                {
                    port.Close();
                }
                MessageBox.Show("Evrak Yazdırılamadı");
            }
        }
        //// Metin String'i Yazdırır
        public bool direkYazdirMetin(string comPort, string YazilacakMetin,  int maxStun)
        {
            SerialPort port = new SerialPort(comPort, 9600, Parity.None, 8, StopBits.One);
            try
            {
                if (YazilacakMetin != "")
                {
                    port.WriteTimeout = 15000;
                    port.ReadTimeout = 15000;
                    if (!port.IsOpen)
                    {
                        port.Open();
                    }
                    // Together these waits put 1.5 s between opening the port and writing, and the
                    // wait after the write adds 1 s before the port closes.
                    Thread.Sleep(500);
                    Thread.Sleep(1000);
                    port.Write(YazilacakMetin.Replace("*", " "));
                    Thread.Sleep(1000);
                    if (port.IsOpen)
                    {
                        port.Close();
                    }
                }
            }
            catch (Exception)
            {
                if (port.IsOpen)
                {
                    port.Close();
                }
                MessageBox.Show("Evrak Yazdırılamadı");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Sends the entire file in one Write, with '*' turned into spaces. The text is not
        /// aligned, and a "satirSonu" marker is sent as it stands. A missing file does nothing.
        /// </summary>
        public void direkYazdirTopluTextGonder(string comPort, string dosyayolu, int maxStun)
        {
            SerialPort port = new SerialPort(comPort, 9600, Parity.None, 8, StopBits.One);
            try
            {
                if (File.Exists(dosyayolu) == true)
                {
                    port.WriteTimeout = 15000;
                    port.ReadTimeout = 15000;
                    if (!port.IsOpen)
                    {
                        port.Open();
                    }
                    Thread.Sleep(500);
                    // The reader is opened after the port, so an exception while reading is caught
                    // with the port already open and closed in the catch.
                    TextReader rdrOku = new StreamReader(dosyayolu);
                    Thread.Sleep(1000);
                    port.Write(rdrOku.ReadToEnd().Replace("*", " "));
                    rdrOku.Close();
                    rdrOku = null;
                    Thread.Sleep(1000);
                    if (port.IsOpen)
                    {
                        port.Close();
                    }
                }
            }
            catch (Exception)
            {
                if (port.IsOpen)
                {
                    port.Close();
                }
                MessageBox.Show("Evrak Yazdırılamadı");
            }
        }
        /// <summary>
        /// Sends the file line by line until the first line that contains "satirSonu" anywhere,
        /// aligning each line with soldanOkuSolaDayali. The catch handles SystemException.
        /// </summary>
        public void direkYazdir1(string comPort, string dosyayolu, int maxStun)
        {
            SerialPort port = new SerialPort(comPort, 9600, Parity.None, 8, StopBits.One);
            try
            {
                if (File.Exists(dosyayolu) == true)
                {
                    port.WriteTimeout = 15000;
                    port.ReadTimeout = 15000;
                    if (!port.IsOpen)
                    {
                        port.Open();
                    }
                    int sayac = 0;
                    TextReader oku = new StreamReader(dosyayolu);
                    string satirlar;
                    // This stop test uses Contains, while direkYazdirSatirSatir stops only at a
                    // line equal to "satirSonu".
                    while ((satirlar = oku.ReadLine()) != null && satirlar.Contains("satirSonu") == false)
                    {
                        satirlar=soldanOkuSolaDayali(satirlar, maxStun);
                        port.WriteLine(satirlar.Replace("*", " "));
                        // Only for the EPSONTMU295 printer type is the run paused for a page
                        // change.
                        if (PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.EPSONTMU295)
                        {
                            // sayac counts the lines already sent before the current one, so the
                            // prompt comes right after the 46th line.
                            if (sayac==45)
                            {
                                Thread.Sleep(50);
                                DialogResult bunuclicked;
                                do
                                {
                                    // The prompt repeats until OK is chosen; Cancel brings it
                                    // back, so the run cannot go on without OK.
                                    bunuclicked = MessageBox.Show("İlk Sayfa Yazıldı İkinci Sayfayı takınız ve YES tuşuna basınız","Uyari",MessageBoxButtons.OKCancel,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button2);
                                }
                                while (bunuclicked.ToString() != "OK");
                            }
                            
                        }
                        sayac++;
                         
                    }
                    oku.Close();
                    oku = null;
                    if (port.IsOpen)
                    {
                        port.Close();
                    }
                }
            }
            catch (SystemException)
            {
                if (port.IsOpen)
                {
                    port.Close();
                }
                MessageBox.Show("Evrak Yazdırılamadı");
            }
        }
        /// <summary>
        /// Reads the whole file, applies turkcelestir, removes every "satirSonu" occurrence and
        /// turns '*' into spaces, then sends it in one Write with 1.5 s timeouts. Text after a
        /// marker is still sent, unlike the line-by-line paths.
        /// </summary>
        public void direkYazdirQSPRINTER(string comPort, string dosyayolu, int maxStun)
        {
            SerialPort port = new SerialPort(comPort, 9600, Parity.None, 8, StopBits.One);
            try
            {
                if (File.Exists(dosyayolu) == true)
                {
                    port.WriteTimeout = 1500;
                    port.ReadTimeout = 1500;
                    if (!port.IsOpen)
                    {
                        port.Open();
                    }

                    TextReader oku = new StreamReader(dosyayolu);
                    string okunanSatir = oku.ReadToEnd().ToString();
                    okunanSatir = turkcelestir(okunanSatir).Replace("satirSonu", "").Replace("*", " ");
                    oku.Close();
                    oku = null;
                    port.Write(okunanSatir);
                    port.WriteTimeout = 1500;
                    port.ReadTimeout = 1500;
                    if (port.IsOpen)
                    {
                        port.Close();
                    }
                }
            }
            catch (SystemException)
            {
                if (port.IsOpen)
                {
                    port.Close();
                }
                MessageBox.Show("Evrak Yazdırılamadı");
            }
        }

        /// <summary>
        /// Sends lines until one contains "satirSonu", aligning each with soldanOkuSolaDayali and
        /// then applying turkcelestir. There is a 50 ms pause before each line and the timeouts are
        /// 1.5 s.
        /// </summary>
        public void direkYazdirZebraMz320(string comPort, string dosyayolu, int maxStun)
        {
            SerialPort port = new SerialPort(comPort, 9600, Parity.None, 8, StopBits.One);
            try
            {
                if (File.Exists(dosyayolu) == true)
                {
                    port.WriteTimeout = 1500;
                    port.ReadTimeout = 1500;
                    if (!port.IsOpen)
                    {
                        port.Open();
                    }
                    int sayac = 0;
                    TextReader oku = new StreamReader(dosyayolu);
                    string satirlar;
                    while ((satirlar = oku.ReadLine()) != null && satirlar.Contains("satirSonu") == false)
                    {
                        satirlar=turkcelestir(soldanOkuSolaDayali(satirlar, maxStun));
                        Thread.Sleep(50);
                        port.WriteLine(satirlar.Replace("*", " "));
                        sayac++;
                    }
                    oku.Close();
                    oku = null;
                    port.WriteTimeout = 1500;
                    port.ReadTimeout = 1500;
                    if (port.IsOpen)
                    {
                        port.Close();
                    }
                }
            }
            catch (SystemException)
            {
                if (port.IsOpen)
                {
                    port.Close();
                }
                MessageBox.Show("Evrak Yazdırılamadı");
            }
        }

        /// <summary>
        /// Counts the lines of a UTF-8 file. Any exception, such as a missing file, is swallowed
        /// and the count reached so far is returned, which is 0 when the file cannot be opened.
        /// </summary>
        public static Int32 TextDosyaSatirSayisi(string dosyaYolu)
        {
            Int32 retVal = 0;
            try
            {
                TextReader oku = new StreamReader(dosyaYolu, Encoding.UTF8);
                string satirTxt = "";
                while ((satirTxt = oku.ReadLine()) != null)
                {
                    retVal++;
                }
                oku.Close();
                oku = null;
            }
            catch
            {
            }
            return retVal;
        }
        /// <summary>
        /// Sends every line of the file, with no "satirSonu" stop, and uses maxStun both as the
        /// alignment width and as the lines per page for up to five page-change prompts.
        /// </summary>
        public void direkYazdir_____(string comPort, string dosyayolu, int maxStun)
        {
            SerialPort port = new SerialPort(comPort, 9600, Parity.None, 8, StopBits.One);
            try
            {
                if (File.Exists(dosyayolu) == true)
                {
                    port.WriteTimeout = 15000;
                    port.ReadTimeout = 15000;
                    if (!port.IsOpen)
                    {
                        port.Open();
                    }
                    int sayac = 0;
                    TextReader oku = new StreamReader(dosyayolu);
                    string satirlar;
                    while ((satirlar = oku.ReadLine()) != null)
                    {
                        satirlar=soldanOkuSolaDayali(satirlar,maxStun);
                        port.WriteLine(satirlar.Replace("*", " "));
                        // With maxStun 40, the prompt follows the 41st, 81st, 121st, 161st and
                        // 201st lines. With maxStun 0 it follows the first line only.
                        if (sayac == maxStun || sayac == maxStun * 2 || sayac == maxStun * 3 || sayac == maxStun * 4 || sayac == maxStun * 5)
                        {
                            Thread.Sleep(50);
                            DialogResult bunuclicked;
                            do
                            {
                                // As in direkYazdir1, only OK leaves this loop.
                                bunuclicked = MessageBox.Show("İlk Sayfa Yazıldı İkinci Sayfayı takınız ve YES tuşuna basınız","Uyari",MessageBoxButtons.OKCancel,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button2);
                            }
                            while (bunuclicked.ToString() != "OK");
                        }
                        sayac++;
                    }
                    oku.Close();
                    oku = null;
                    if (port.IsOpen)
                    {
                        port.Close();
                    }
                }
            }
            catch (SystemException)
            {
                if (port.IsOpen)
                {
                    port.Close();
                }
                MessageBox.Show("Evrak Yazdırılamadı");
            }
        }

        /// <summary>
        /// Prints a list of lines on SmartDevicePrintEngine pages of width by height, asking for
        /// new paper between pages. At most four pages are printed, so lines beyond 4 × height are
        /// not sent. The page is created once and reused for every page.
        /// </summary>
        public void SPDEIleYazdir(string comPort, List<string> satirlar, int width, int height)
        {
	        SmartDevicePrintEngine engine = new SmartDevicePrintEngine();
	        // Any ':' in comPort is removed and a single one is appended, so "COM1" and "COM1:"
	        // both become "COM1:".
	        engine.Port = comPort.Replace(":", "") + ":" ;
	        engine.CreatePage(width, height);

	        // The page count is rounded up, so a last, partly filled page is printed too. For
	        // example, 95 lines with height 40 give 3.
	        int sayfaSayisi = (satirlar.Count + height - 1) / height;
	        int y = 0;
	        // The first page is printed without a prompt; a shorter file leaves its lower rows blank.
	        for(int i=0; i<height && i<satirlar.Count; i++)
	        {
		        engine.WriteToLogicalPage(1, i+1, satirlar[i]);
	        }
	        // Print runs even for an empty list.
	        engine.Print();
	        y++;
        	
	        for(int sayfa = 1; sayfa < 4; sayfa++)
	        {
		        if(y < sayfaSayisi && MessageBox.Show("Yeni Kağıt taktıktan sonra Yes butonuna basınız!!!!\n" + (sayfa+1) + ".Sayfa", "BILGI", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
		        {
			        Thread.Sleep(100);
			        // Lines of page sayfa are written from row 1: with height 40 and sayfa 1, list
			        // indexes 40 to 79 go to rows 1 to 40.
			        for(int i=height * sayfa; i<height*(sayfa+1) && i<satirlar.Count; i++)
			        {
				        engine.WriteToLogicalPage(1, i + 1 - (height*sayfa), satirlar[i]);
			        }
			        engine.Print();
			        y++;
		        }
	        }
	        // Disposed once, after all pages have been printed or skipped.
	        engine.Dispose();
        }

        /// <summary>
        /// Adds kacTane asterisks in front of deger when BasSon is "Bas" and after it for any other
        /// value, then applies turkcelestir. For example, "AB", "Bas", 2 gives "**AB". A kacTane of
        /// 0 or less adds nothing. Several print routines above turn '*' into a space before
        /// sending.
        /// </summary>
        public string yildizYaz(string deger, string BasSon,int kacTane)
        {
            string retVal = deger;
            
            if(BasSon=="Bas")
            {
                for(int i=0;i<kacTane;i++)
                {
                    retVal="*"+retVal;
                }
            }
            else
            {
                for(int i=0;i<kacTane;i++)
                {
                    retVal=retVal+"*";
                }
            }
            retVal=turkcelestir(retVal);
            return retVal;
        }
    }
}
