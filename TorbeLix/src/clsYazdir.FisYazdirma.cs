/*
 * Three methods print one sales document as a plain-text slip on the serial port named by
 * frmGiris.blueToothPort2, each for a different line width: 68, 48 or 32 characters. Each runs the
 * same parameterized join of the header table, the detail table, MUSTERI and ARACSTOK, and reads
 * the rows in SIRANO order. The first row supplies the header block and the grand total, and every
 * row prints one item line. After the reader and the connection are closed, each method works out
 * the customer's balance from clsCariHareket, prints it and feeds blank lines. Any exception ends
 * printing, closes the connection and the port, and shows a message box.
 */
using System;
using System.Data.SqlServerCe;
using System.IO.Ports;
using System.Windows.Forms;

namespace TorbeLix
{
    partial class clsYazdir
    {
        /// <summary>
        /// Prints the slip on the 68-column layout. Reads one sales document with its lines,
        /// customer and vehicle stock, then writes it line by line to the Bluetooth serial port. If
        /// anything throws, the catch closes the database connection and the port, nothing more is
        /// printed and "Evrak Yazdırılamadı" is shown.
        /// </summary>
        public void FisYazdirWoosim(string tabloMaster, string tabloDetay,
                                     string evrakSeri, string evrakSira, string evrakTipi,string alisSatisTipi,string normalIade)
        {
            // The connection is created outside the try so the catch can still close it; the port
            // starts as null because the catch may run before it is built.
            SqlCeConnection baglanti = new SqlCeConnection(frmGiris.ceConnStringSirket);
            SerialPort port = null;
            try
            {

                // The connection has to be open before ExecuteReader, and it stays open until
                // every row has been read.
                baglanti.Open();

                string sqlStr;
                // These filters pick one document: series, sequence number, normal/return flag and
                // purchase/sale type all have to match the header row.
                sqlStr = " AND FM.EVRAKSERI=@evrakSeri";
                sqlStr += " AND FM.EVRAKSIRA=@evrakSira";
                sqlStr += " AND FM.NORMALIADE=@normalIade";
                sqlStr += " AND FM.TIPI=@alisSatisTipi";
                string veriStr;
                // Each result row is one detail line, with its header, customer and stock columns
                // repeated. The totals are aliased (FMGENELTOPLAM, SH_GENELTOPLAM) because FM.*
                // and SH.* both carry ARATOPLAM and GENELTOPLAM. KDVDAHILFIYAT is the line total
                // divided by the quantity, so a line of 36 over 3 units gives 12. Table names
                // cannot be parameters, so tabloMaster and tabloDetay go into the SQL text and
                // must name tables with these columns.
                veriStr = "SELECT FM.*,FM.ARATOPLAM AS FMARATOPLAM,FM.KDVTUTARI AS FMKDVTUTARI,FM.GENELTOPLAM AS FMGENELTOPLAM,SH.*,SH.ARATOPLAM AS SH_ARATOPLAM,SH.GENELTOPLAM AS SH_GENELTOPLAM,(SH.GENELTOPLAM/SH.MIKTAR) AS KDVDAHILFIYAT,M.*,M.UNVAN AS MUSTERIUNVAN,S.* FROM " + tabloMaster + " FM," + tabloDetay + " SH,MUSTERI M,ARACSTOK S WHERE S.STOKKODU=SH.STOKKODU AND S.DEPOKODU=SH.DEPOKODU AND FM.MUSTERIKODU=M.MUSTERIKODU AND FM.EVRAKSERI=SH.EVRAKSERI AND FM.EVRAKSIRA=SH.EVRAKSIRA AND FM.MUSTERIKODU=SH.MUSTERIKODU AND SH.EVRAKTIPI=FM.EVRAKTIPI AND FM.TIPI=SH.TIPI " + sqlStr + " ORDER BY SH.SIRANO ASC";

                SqlCeCommand komut = new SqlCeCommand(veriStr, baglanti);
                // Null arguments are sent as empty strings, so they match only rows whose column
                // holds an empty string.
                komut.Parameters.AddWithValue("@evrakSeri", evrakSeri ?? "");
                komut.Parameters.AddWithValue("@evrakSira", evrakSira ?? "");
                komut.Parameters.AddWithValue("@normalIade", normalIade ?? "");
                komut.Parameters.AddWithValue("@alisSatisTipi", alisSatisTipi ?? "");
                // The reader is opened before the port, so a query error reaches the catch before
                // anything is printed.
                SqlCeDataReader dr = komut.ExecuteReader();


                // The port is set to 9600 baud, 8 data bits, no parity and one stop bit. The
                // 15-second timeouts give the link time to accept each line before a
                // TimeoutException sends control to the catch.
                port = new SerialPort(frmGiris.blueToothPort2, 9600, Parity.None, 8, StopBits.One);
                port.WriteTimeout = 15000;
                port.ReadTimeout = 15000;

                // A freshly constructed SerialPort is not open, so this check always opens it
                // here.
                if (!port.IsOpen)
                    port.Open();

                string MUSTERIKODU = "";
                string tmpStr = "";
                string yaz = "";
                string GENELTOPLAM = "";
                int i = 0;
                // The line width for this layout. Every printed line is passed through the helpers
                // with this width.
                int maxKarakter = 68;
                string unvanAdres = "";
                // i counts the rows read. The header and the grand total are taken only while i is
                // 0, that is, from the first row.
                while (dr.Read())
                {
                    MUSTERIKODU = dr["MUSTERIKODU"].ToString();
                    GENELTOPLAM = dr["FMGENELTOPLAM"].ToString();
                    // Header fields are the same on every row of the join, so they are printed
                    // once, before the first item line.
                    if (i == 0)
                    {
                        // Each header line is written to the port after '*' is replaced with
                        // spaces, and the text without that replacement is appended to unvanAdres.
                        tmpStr = yildizYaz(" ++++++++++++++++++++++++++++++BILGI FISI+++++++++++++++++++++++++++++", "Son", maxKarakter) + "\n";
                        port.WriteLine(soldanOkuSolaDayali(tmpStr.Replace("*", " "), maxKarakter));
                        unvanAdres += tmpStr;

                        // In the custom format, '/' is the culture's date separator, so the
                        // printed date follows the device culture.
                        tmpStr = yildizYaz(" Tarih:" + String.Format("{0:dd/MM/yyyy}", dr["TARIH"]), "Son", maxKarakter) + "\n";
                        port.WriteLine(soldanOkuSolaDayali(tmpStr.Replace("*", " "), maxKarakter));
                        unvanAdres += tmpStr;

                        // The time is the moment of printing, taken from DateTime.Now, not a value
                        // from the document.
                        tmpStr = yildizYaz(" Saat:" + String.Format("{0:HH:mm}", DateTime.Now), "Son", maxKarakter) + "\n";
                        port.WriteLine(soldanOkuSolaDayali(tmpStr.Replace("*", " "), maxKarakter));
                        unvanAdres += tmpStr;

                        // The runs of '*' in this literal become spaces when the line is written,
                        // which separates the customer code from the document number.
                        tmpStr = yildizYaz(" M.Kodu:" + dr["MUSTERIKODU"].ToString() + "***********Belge No:" + dr["EVRAKSERI"].ToString() + "*" + dr["EVRAKSIRA"].ToString(), "Son", maxKarakter) + "\n";
                        port.WriteLine(soldanOkuSolaDayali(tmpStr.Replace("*", " "), maxKarakter));
                        unvanAdres += tmpStr;

                        tmpStr = yildizYaz(" " + dr["MUSTERIUNVAN"].ToString(), "Son", maxKarakter) + "\n";
                        port.WriteLine(soldanOkuSolaDayali(tmpStr.Replace("*", " "), maxKarakter));
                        unvanAdres += tmpStr;

                        tmpStr = yildizYaz(" " + dr["ADRES"].ToString(), "Son", maxKarakter) + "\n";
                        port.WriteLine(soldanOkuSolaDayali(tmpStr.Replace("*", " "), maxKarakter));
                        unvanAdres += tmpStr;

                        tmpStr = yildizYaz(" Il:" + dr["IL"].ToString() + " Ilce:" + dr["ILCE"].ToString(), "Son", maxKarakter) + "\n";
                        port.WriteLine(soldanOkuSolaDayali(tmpStr.Replace("*", " "), maxKarakter));
                        unvanAdres += tmpStr;

                        tmpStr = yildizYaz(" VD:" + dr["VERGIDAIRESI"].ToString() + " VN:" + dr["VERGINUMARASI"].ToString(), "Son", maxKarakter) + "\n";
                        port.WriteLine(soldanOkuSolaDayali(tmpStr.Replace("*", " "), maxKarakter));
                        unvanAdres += tmpStr;

                        tmpStr = yildizYaz(" +++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++", "Son", maxKarakter) + "\n";
                        port.WriteLine(soldanOkuSolaDayali(tmpStr.Replace("*", " "), maxKarakter));
                        unvanAdres += tmpStr;

                        tmpStr = yildizYaz(" STOK KODU  STOK ADI                   MIKTAR BIRIM FIYAT      TUTAR ", "Son", maxKarakter) + "\n";
                        port.WriteLine(soldanOkuSolaDayali(tmpStr.Replace("*", " "), maxKarakter));
                        unvanAdres += tmpStr;

                        tmpStr = yildizYaz(" +++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++", "Son", maxKarakter) + "\n";
                        port.WriteLine(soldanOkuSolaDayali(tmpStr.Replace("*", " "), maxKarakter));
                        unvanAdres += tmpStr;
                    }
                    // The widths here, 1+10+1+24+1+7+1+4+1+8+2+8, add up to 68, which is this
                    // layout's maxKarakter. The price and total are rounded to two places before
                    // sayiCevir, so 12.3456 becomes 12.35. double.Parse throws on text it cannot
                    // read, which ends printing through the catch.
                    tmpStr = " " + soldanOkuSolaDayali(dr["STOKKODU"].ToString(), 10) +
                        " " + soldanOkuSolaDayali(dr["STOKADI"].ToString(), 24) +
                        " " + soldanOkuSagaDayali(string.Format("{0:0.00}", dr["MIKTAR"].ToString()), 7) +
                        " " + soldanOkuSolaDayali(dr["BIRIMKODU"].ToString(), 4) +
                        " " + soldanOkuSagaDayali(sayiCevir(Math.Round(double.Parse(dr["KDVDAHILFIYAT"].ToString()), 2).ToString(), 2), 8) +
                        "  " + soldanOkuSagaDayali(sayiCevir(Math.Round(double.Parse(dr["SH_GENELTOPLAM"].ToString()), 2).ToString(), 2), 8);
                    // The item line is written while the reader is still positioned on its row, so
                    // the lines come out in SIRANO order.
                    tmpStr = yildizYaz(tmpStr, "Son", maxKarakter) + "\n";
                    port.WriteLine(soldanOkuSolaDayali(tmpStr.Replace("*", " "), maxKarakter));
                    unvanAdres += tmpStr;

                    // FMGENELTOPLAM comes from the header table, so it is the same on every row.
                    // The total line is built once but is printed only after the last item line.
                    if (i == 0)
                    {
                        yaz = yildizYaz("                                             Genel Toplam: " + soldanOkuSagaDayali(sayiCevir(Math.Round(double.Parse(dr["FMGENELTOPLAM"].ToString()), 2).ToString(), 2), 9), "Son", maxKarakter) + "\n";
                    }

                    i = i + 1;
                }
                // Reader and connection are closed before the balance lookups, so this method
                // keeps no database handle open while they run.
                dr.Close();
                baglanti.Close();

                // Reopens the port only if something closed it during the loop; otherwise this
                // does nothing.
                if (!port.IsOpen)
                    port.Open();
                tmpStr = yildizYaz(" +++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++", "Son", maxKarakter) + "\n";
                port.WriteLine(soldanOkuSolaDayali(tmpStr.Replace("*", " "), maxKarakter));
                unvanAdres += tmpStr;
                // yaz is still empty if no row matched, so only a blank total line is printed in
                // that case.
                port.WriteLine(soldanOkuSolaDayali(yaz.Replace("*", " "), maxKarakter));
                unvanAdres += yaz;

                // The two lookups use the customer code of the last row read. The join forces
                // header and detail to share one customer, so every row carries the same code.
                float alacak = clsCariHareket.musteriAlacak(MUSTERIKODU, "A");
                float borc = clsCariHareket.musteriBorc(MUSTERIKODU, "B");
                // The current balance is debit minus credit. For example, debit 500 and credit 200
                // give 300, formatted by clsFormat.altFiyatCevir.
                string bakiye = clsFormat.altFiyatCevir((borc - alacak));
                // The earlier balance is the current one minus this document's grand total, so a
                // balance of 300 and a total of 120 give 180. Both strings must parse as float.
                // With no rows, GENELTOPLAM is "" and float.Parse throws, so the catch shows the
                // failure message after the separator is printed.
                string eskiBakiye = clsFormat.altFiyatCevir(float.Parse(bakiye) - float.Parse(GENELTOPLAM));


                // These lines are formatted first and have '*' replaced afterwards, the reverse of
                // the header lines, and none of them is added to unvanAdres.
                port.WriteLine(soldanOkuSolaDayali(" Eski Bakiye   :" + eskiBakiye + "-TL", maxKarakter).Replace("*", " "));
                port.WriteLine(soldanOkuSolaDayali(" Son Bakiye    :" + bakiye + "-TL", maxKarakter).Replace("*", " "));
                // The salesperson line combines the code from frmGiris.plasiyerKodu with
                // PlasiyerBilgileri.adi.
                port.WriteLine(soldanOkuSolaDayali(" Satis Elemani :" + frmGiris.plasiyerKodu + "-" + PlasiyerBilgileri.adi, maxKarakter).Replace("*", " "));

                // Three empty lines separate the balance block from the closing notice.
                tmpStr = yildizYaz("", "Son", maxKarakter) + "\n";
                port.WriteLine(soldanOkuSolaDayali(tmpStr.Replace("*", " "), maxKarakter));
                unvanAdres += tmpStr;

                tmpStr = yildizYaz("", "Son", maxKarakter) + "\n";
                port.WriteLine(soldanOkuSolaDayali(tmpStr.Replace("*", " "), maxKarakter));
                unvanAdres += tmpStr;

                tmpStr = yildizYaz("", "Son", maxKarakter) + "\n";
                port.WriteLine(soldanOkuSolaDayali(tmpStr.Replace("*", " "), maxKarakter));
                unvanAdres += tmpStr;

                tmpStr = yildizYaz(" +++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++", "Son", maxKarakter) + "\n";
                port.WriteLine(soldanOkuSolaDayali(tmpStr.Replace("*", " "), maxKarakter));
                unvanAdres += tmpStr;

                // The closing notice is set off by rule lines made of '+', and the last three
                // blank lines follow it.
                tmpStr = yildizYaz(" +++++++++++++++++++++BU BELGE BILGI AMACLIDIR++++++++++++++++++++++++", "Son", maxKarakter) + "\n";
                port.WriteLine(soldanOkuSolaDayali(tmpStr.Replace("*", " "), maxKarakter));
                unvanAdres += tmpStr;

                tmpStr = yildizYaz(" +++++++++++++++++++++MALI DEGERI YOKTUR++++++++++++++++++++++++++++++", "Son", maxKarakter) + "\n";
                port.WriteLine(soldanOkuSolaDayali(tmpStr.Replace("*", " "), maxKarakter));
                unvanAdres += tmpStr;

                tmpStr = yildizYaz(" +++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++", "Son", maxKarakter) + "\n";
                port.WriteLine(soldanOkuSolaDayali(tmpStr.Replace("*", " "), maxKarakter));
                unvanAdres += tmpStr;
                tmpStr = yildizYaz(" www.mobilsat.example  0 000 000 00 00++++++++++++++++++++++++++++++++", "Son", maxKarakter) + "\n";
                port.WriteLine(soldanOkuSolaDayali(tmpStr.Replace("*", " "), maxKarakter));
                unvanAdres += tmpStr;

                tmpStr = yildizYaz("", "Son", maxKarakter) + "\n";
                port.WriteLine(soldanOkuSolaDayali(tmpStr.Replace("*", " "), maxKarakter));
                unvanAdres += tmpStr;

                tmpStr = yildizYaz("", "Son", maxKarakter) + "\n";
                port.WriteLine(soldanOkuSolaDayali(tmpStr.Replace("*", " "), maxKarakter));
                unvanAdres += tmpStr;

                tmpStr = yildizYaz("", "Son", maxKarakter) + "\n";
                port.WriteLine(soldanOkuSolaDayali(tmpStr.Replace("*", " "), maxKarakter));
                unvanAdres += tmpStr;


                // Only the timeouts change here. The port is closed right after, and the next call
                // builds a new SerialPort with 15-second timeouts again.
                port.WriteTimeout = 1500;
                port.ReadTimeout = 1500;

                if (port.IsOpen)
                    port.Close();
            }
            catch
            {
                // Every exception ends up here, whether from the query, the port, parsing or the
                // balance lookups. Lines already sent stay printed, and the caller gets no error,
                // only the message box.
                baglanti.Close();
                if (port != null && port.IsOpen)
                    port.Close();
                MessageBox.Show("Evrak Yazdırılamadı");
            }
        }

        /// <summary>
        /// Prints the same document on the 48-column layout. Header lines have no leading space,
        /// rule lines use '-', and item lines show the stock name without the stock code. The
        /// query, port settings, balance calculation and failure handling match FisYazdirWoosim.
        /// </summary>
        public void FisYazdir(string tabloMaster, string tabloDetay,
                                     string evrakSeri, string evrakSira, string evrakTipi,string alisSatisTipi,string normalIade)
        {
            SqlCeConnection baglanti = new SqlCeConnection(frmGiris.ceConnStringSirket);
            SerialPort port = null;
            try
            {

                baglanti.Open();

                string sqlStr;
                sqlStr = " AND FM.EVRAKSERI=@evrakSeri";
                sqlStr += " AND FM.EVRAKSIRA=@evrakSira";
                sqlStr += " AND FM.NORMALIADE=@normalIade";
                sqlStr += " AND FM.TIPI=@alisSatisTipi";
                string veriStr;
                // This is the same join and the same column aliases as the 68-column method, so
                // the column names read below refer to the same data.
                veriStr = "SELECT FM.*,FM.ARATOPLAM AS FMARATOPLAM,FM.KDVTUTARI AS FMKDVTUTARI,FM.GENELTOPLAM AS FMGENELTOPLAM,SH.*,SH.ARATOPLAM AS SH_ARATOPLAM,SH.GENELTOPLAM AS SH_GENELTOPLAM,(SH.GENELTOPLAM/SH.MIKTAR) AS KDVDAHILFIYAT,M.*,M.UNVAN AS MUSTERIUNVAN,S.* FROM " + tabloMaster + " FM," + tabloDetay + " SH,MUSTERI M,ARACSTOK S WHERE S.STOKKODU=SH.STOKKODU AND S.DEPOKODU=SH.DEPOKODU AND FM.MUSTERIKODU=M.MUSTERIKODU AND FM.EVRAKSERI=SH.EVRAKSERI AND FM.EVRAKSIRA=SH.EVRAKSIRA AND FM.MUSTERIKODU=SH.MUSTERIKODU AND SH.EVRAKTIPI=FM.EVRAKTIPI AND FM.TIPI=SH.TIPI " + sqlStr + " ORDER BY SH.SIRANO ASC";

                SqlCeCommand komut = new SqlCeCommand(veriStr, baglanti);
                komut.Parameters.AddWithValue("@evrakSeri", evrakSeri ?? "");
                komut.Parameters.AddWithValue("@evrakSira", evrakSira ?? "");
                komut.Parameters.AddWithValue("@normalIade", normalIade ?? "");
                komut.Parameters.AddWithValue("@alisSatisTipi", alisSatisTipi ?? "");
                SqlCeDataReader dr = komut.ExecuteReader();


                port = new SerialPort(frmGiris.blueToothPort2, 9600, Parity.None, 8, StopBits.One);
                port.WriteTimeout = 15000;
                port.ReadTimeout = 15000;

                if (!port.IsOpen)
                    port.Open();

                string MUSTERIKODU = "";
                string tmpStr = "";
                string yaz = "";
                string GENELTOPLAM = "";
                int i = 0;
                // This layout is 48 characters wide. The fixed texts and column widths below are
                // sized for it.
                int maxKarakter = 48;
                string unvanAdres = "";
                while (dr.Read())
                {
                    MUSTERIKODU = dr["MUSTERIKODU"].ToString();
                    GENELTOPLAM = dr["FMGENELTOPLAM"].ToString();
                    if (i == 0)
                    {
                        // Header lines start at the first column, with no leading space as in the
                        // 68-column layout. The '*' replacement and the unvanAdres append work the
                        // same way.
                        tmpStr = yildizYaz("Tarih:" + String.Format("{0:dd/MM/yyyy}", dr["TARIH"]), "Son", maxKarakter) + "\n";
                        port.WriteLine(soldanOkuSolaDayali(tmpStr.Replace("*", " "), maxKarakter));
                        unvanAdres += tmpStr;

                        tmpStr = yildizYaz("Saat:" + String.Format("{0:HH:mm}", DateTime.Now), "Son", maxKarakter) + "\n";
                        port.WriteLine(soldanOkuSolaDayali(tmpStr.Replace("*", " "), maxKarakter));
                        unvanAdres += tmpStr;

                        tmpStr = yildizYaz("M.Kodu:" + dr["MUSTERIKODU"].ToString() + "***********Belge No:" + dr["EVRAKSERI"].ToString() + "*" + dr["EVRAKSIRA"].ToString(), "Son", maxKarakter) + "\n";
                        port.WriteLine(soldanOkuSolaDayali(tmpStr.Replace("*", " "), maxKarakter));
                        unvanAdres += tmpStr;

                        // The customer name and address are passed on unchanged. Whatever the
                        // helpers do with text longer than 48 characters decides how it prints.
                        tmpStr = yildizYaz("" + dr["MUSTERIUNVAN"].ToString(), "Son", maxKarakter) + "\n";
                        port.WriteLine(soldanOkuSolaDayali(tmpStr.Replace("*", " "), maxKarakter));
                        unvanAdres += tmpStr;

                        tmpStr = yildizYaz("" + dr["ADRES"].ToString(), "Son", maxKarakter) + "\n";
                        port.WriteLine(soldanOkuSolaDayali(tmpStr.Replace("*", " "), maxKarakter));
                        unvanAdres += tmpStr;

                        tmpStr = yildizYaz("Il:" + dr["IL"].ToString() + " Ilce:" + dr["ILCE"].ToString(), "Son", maxKarakter) + "\n";
                        port.WriteLine(soldanOkuSolaDayali(tmpStr.Replace("*", " "), maxKarakter));
                        unvanAdres += tmpStr;

                        tmpStr = yildizYaz("VD:" + dr["VERGIDAIRESI"].ToString() + " VN:" + dr["VERGINUMARASI"].ToString(), "Son", maxKarakter) + "\n";
                        port.WriteLine(soldanOkuSolaDayali(tmpStr.Replace("*", " "), maxKarakter));
                        unvanAdres += tmpStr;

                        // This '-' rule, the column titles and the second rule frame the item
                        // lines.
                        tmpStr = yildizYaz("-------------------------------------------------", "Son", maxKarakter) + "\n";
                        port.WriteLine(soldanOkuSolaDayali(tmpStr.Replace("*", " "), maxKarakter));
                        unvanAdres += tmpStr;

                        tmpStr = yildizYaz("Adi                   Miktar    Fiyat     Tutar ", "Son", maxKarakter) + "\n";
                        port.WriteLine(soldanOkuSolaDayali(tmpStr.Replace("*", " "), maxKarakter));
                        unvanAdres += tmpStr;

                        tmpStr = yildizYaz("-------------------------------------------------", "Son", maxKarakter) + "\n";
                        port.WriteLine(soldanOkuSolaDayali(tmpStr.Replace("*", " "), maxKarakter));
                        unvanAdres += tmpStr;
                    }
                    // Each item line has a 20-wide name, a 7-wide quantity, a 3-wide unit, a
                    // 5-wide price and an 8-wide total. The unit, price and total have no spaces
                    // between them, and the widths add up to 45, three fewer than maxKarakter.
                    tmpStr = soldanOkuSolaDayali(dr["STOKADI"].ToString(), 20) +
                        " " + soldanOkuSagaDayali(string.Format("{0:0.00}", dr["MIKTAR"].ToString()), 7) +
                        " " + soldanOkuSolaDayali(dr["BIRIMKODU"].ToString(), 3) +
                        soldanOkuSagaDayali(sayiCevir(Math.Round(double.Parse(dr["KDVDAHILFIYAT"].ToString()), 2).ToString(), 2), 5) +
                        soldanOkuSagaDayali(sayiCevir(Math.Round(double.Parse(dr["SH_GENELTOPLAM"].ToString()), 2).ToString(), 2), 8);
                    // As in the other layouts, only the first row's fields fill the header. Every
                    // row, the first included, prints one item line here.
                    tmpStr = yildizYaz(tmpStr, "Son", maxKarakter) + "\n";
                    port.WriteLine(soldanOkuSolaDayali(tmpStr.Replace("*", " "), maxKarakter));
                    unvanAdres += tmpStr;

                    if (i == 0)
                    {
                        // The leading spaces push the label towards the right part of the
                        // 48-column line. The amount is rounded to two places, so 1234.567 becomes
                        // 1234.57 before sayiCevir.
                        yaz = yildizYaz("                        Genel Toplam: " + soldanOkuSagaDayali(sayiCevir(Math.Round(double.Parse(dr["FMGENELTOPLAM"].ToString()), 2).ToString(), 2), 9), "Son", maxKarakter) + "\n";
                    }

                    i = i + 1;
                }
                dr.Close();
                baglanti.Close();

                // Reopens the port only if it was closed during the loop.
                if (!port.IsOpen)
                    port.Open();
                tmpStr = yildizYaz("-------------------------------------------------", "Son", maxKarakter) + "\n";
                port.WriteLine(soldanOkuSolaDayali(tmpStr.Replace("*", " "), maxKarakter));
                unvanAdres += tmpStr;
                // Write adds no NewLine, unlike WriteLine, so the only line break after the total
                // is the "\n" that yaz already ends with.
                port.Write(soldanOkuSolaDayali(yaz.Replace("*", " "), maxKarakter));
                unvanAdres += yaz;

                float alacak = clsCariHareket.musteriAlacak(MUSTERIKODU, "A");
                float borc = clsCariHareket.musteriBorc(MUSTERIKODU, "B");
                string bakiye = clsFormat.altFiyatCevir((borc - alacak));
                // The old balance is the current balance minus this document's total, with the
                // same parsing rules as in the 68-column method.
                string eskiBakiye = clsFormat.altFiyatCevir(float.Parse( bakiye) - float.Parse( GENELTOPLAM)) ;


                // Both balance lines go out with Write, and neither text ends in "\n", so no line
                // break follows either of them in the data sent.
                port.Write(soldanOkuSolaDayali("Eski Bakiye:" + eskiBakiye + "-TL", maxKarakter).Replace("*", " "));
                port.Write(soldanOkuSolaDayali("Son Bakiye :" + bakiye + "-TL", maxKarakter).Replace("*", " "));

                // Three blank lines follow the balances, and no closing notice is printed in this
                // layout.
                tmpStr = yildizYaz("", "Son", maxKarakter) + "\n";
                port.WriteLine(soldanOkuSolaDayali(tmpStr.Replace("*", " "), maxKarakter));
                unvanAdres += tmpStr;

                tmpStr = yildizYaz("", "Son", maxKarakter) + "\n";
                port.WriteLine(soldanOkuSolaDayali(tmpStr.Replace("*", " "), maxKarakter));
                unvanAdres += tmpStr;

                tmpStr = yildizYaz("", "Son", maxKarakter) + "\n";
                port.WriteLine(soldanOkuSolaDayali(tmpStr.Replace("*", " "), maxKarakter));
                unvanAdres += tmpStr;


                // Only the timeouts are shortened before the port is closed. Nothing more is
                // written after this point.
                port.WriteTimeout = 1500;
                port.ReadTimeout = 1500;

                if (port.IsOpen)
                    port.Close();
            }
            catch
            {
                // Same handling as in the 68-column method: close the connection, close the port
                // if it was opened, and show the message.
                baglanti.Close();
                if (port != null && port.IsOpen)
                    port.Close();
                MessageBox.Show("Evrak Yazdırılamadı");
            }
        }
        /// <summary>
        /// Prints the same document on the 32-column layout. The item line holds the stock code,
        /// not the name, and the document number is separated by two spaces instead of eleven. The
        /// query, balance calculation and failure handling match the other two methods.
        /// </summary>
        public void FisYazdirQRPrinter(string tabloMaster, string tabloDetay,
                                     string evrakSeri, string evrakSira, string evrakTipi, string alisSatisTipi, string normalIade)
        {
            SqlCeConnection baglanti = new SqlCeConnection(frmGiris.ceConnStringSirket);
            SerialPort port = null;
            try
            {

                baglanti.Open();

                string sqlStr;
                sqlStr = " AND FM.EVRAKSERI=@evrakSeri";
                sqlStr += " AND FM.EVRAKSIRA=@evrakSira";
                sqlStr += " AND FM.NORMALIADE=@normalIade";
                sqlStr += " AND FM.TIPI=@alisSatisTipi";
                string veriStr;
                veriStr = "SELECT FM.*,FM.ARATOPLAM AS FMARATOPLAM,FM.KDVTUTARI AS FMKDVTUTARI,FM.GENELTOPLAM AS FMGENELTOPLAM,SH.*,SH.ARATOPLAM AS SH_ARATOPLAM,SH.GENELTOPLAM AS SH_GENELTOPLAM,(SH.GENELTOPLAM/SH.MIKTAR) AS KDVDAHILFIYAT,M.*,M.UNVAN AS MUSTERIUNVAN,S.* FROM " + tabloMaster + " FM," + tabloDetay + " SH,MUSTERI M,ARACSTOK S WHERE S.STOKKODU=SH.STOKKODU AND S.DEPOKODU=SH.DEPOKODU AND FM.MUSTERIKODU=M.MUSTERIKODU AND FM.EVRAKSERI=SH.EVRAKSERI AND FM.EVRAKSIRA=SH.EVRAKSIRA AND FM.MUSTERIKODU=SH.MUSTERIKODU AND SH.EVRAKTIPI=FM.EVRAKTIPI AND FM.TIPI=SH.TIPI " + sqlStr + " ORDER BY SH.SIRANO ASC";

                SqlCeCommand komut = new SqlCeCommand(veriStr, baglanti);
                komut.Parameters.AddWithValue("@evrakSeri", evrakSeri ?? "");
                komut.Parameters.AddWithValue("@evrakSira", evrakSira ?? "");
                komut.Parameters.AddWithValue("@normalIade", normalIade ?? "");
                komut.Parameters.AddWithValue("@alisSatisTipi", alisSatisTipi ?? "");
                SqlCeDataReader dr = komut.ExecuteReader();


                port = new SerialPort(frmGiris.blueToothPort2, 9600, Parity.None, 8, StopBits.One);
                port.WriteTimeout = 15000;
                port.ReadTimeout = 15000;

                if (!port.IsOpen)
                    port.Open();

                string MUSTERIKODU = "";
                string tmpStr = "";
                string yaz = "";
                string GENELTOPLAM = "";
                int i = 0;
                // This layout is 32 characters wide, the narrowest of the three.
                int maxKarakter = 32;
                string unvanAdres = "";
                while (dr.Read())
                {
                    MUSTERIKODU = dr["MUSTERIKODU"].ToString();
                    GENELTOPLAM = dr["FMGENELTOPLAM"].ToString();
                    if (i == 0)
                    {
                        tmpStr = yildizYaz("Tarih:" + String.Format("{0:dd/MM/yyyy}", dr["TARIH"]), "Son", maxKarakter) + "\n";
                        port.WriteLine(soldanOkuSolaDayali(tmpStr.Replace("*", " "), maxKarakter));
                        unvanAdres += tmpStr;

                        tmpStr = yildizYaz("Saat:" + String.Format("{0:HH:mm}", DateTime.Now), "Son", maxKarakter) + "\n";
                        port.WriteLine(soldanOkuSolaDayali(tmpStr.Replace("*", " "), maxKarakter));
                        unvanAdres += tmpStr;

                        // Two '*' characters, turned into spaces when written, separate the
                        // customer code from the document number on the narrow line.
                        tmpStr = yildizYaz("M.Kodu:" + dr["MUSTERIKODU"].ToString() + "**Belge No:" + dr["EVRAKSERI"].ToString() + "*" + dr["EVRAKSIRA"].ToString(), "Son", maxKarakter) + "\n";
                        port.WriteLine(soldanOkuSolaDayali(tmpStr.Replace("*", " "), maxKarakter));
                        unvanAdres += tmpStr;

                        tmpStr = yildizYaz("" + dr["MUSTERIUNVAN"].ToString(), "Son", maxKarakter) + "\n";
                        port.WriteLine(soldanOkuSolaDayali(tmpStr.Replace("*", " "), maxKarakter));
                        unvanAdres += tmpStr;

                        tmpStr = yildizYaz("" + dr["ADRES"].ToString(), "Son", maxKarakter) + "\n";
                        port.WriteLine(soldanOkuSolaDayali(tmpStr.Replace("*", " "), maxKarakter));
                        unvanAdres += tmpStr;

                        tmpStr = yildizYaz("Il:" + dr["IL"].ToString() + " Ilce:" + dr["ILCE"].ToString(), "Son", maxKarakter) + "\n";
                        port.WriteLine(soldanOkuSolaDayali(tmpStr.Replace("*", " "), maxKarakter));
                        unvanAdres += tmpStr;

                        tmpStr = yildizYaz("VD:" + dr["VERGIDAIRESI"].ToString() + " VN:" + dr["VERGINUMARASI"].ToString(), "Son", maxKarakter) + "\n";
                        port.WriteLine(soldanOkuSolaDayali(tmpStr.Replace("*", " "), maxKarakter));
                        unvanAdres += tmpStr;

                        // The two '-' rules around the column titles differ in length, 32
                        // characters above and 31 below.
                        tmpStr = yildizYaz("--------------------------------", "Son", maxKarakter) + "\n";
                        port.WriteLine(soldanOkuSolaDayali(tmpStr.Replace("*", " "), maxKarakter));
                        unvanAdres += tmpStr;

                        // The titles list code, quantity, price and total. The unit column printed
                        // in the item line has no title.
                        tmpStr = yildizYaz("Kodu      Miktar  Fiyat    Tutar ", "Son", maxKarakter) + "\n";
                        port.WriteLine(soldanOkuSolaDayali(tmpStr.Replace("*", " "), maxKarakter));
                        unvanAdres += tmpStr;

                        tmpStr = yildizYaz("-------------------------------", "Son", maxKarakter) + "\n";
                        port.WriteLine(soldanOkuSolaDayali(tmpStr.Replace("*", " "), maxKarakter));
                        unvanAdres += tmpStr;
                    }
                    // The widths 7+1+5+1+2+1+6+1+8 add up to 32, matching maxKarakter. The stock
                    // code is given 7 columns and the unit 2 columns.
                    tmpStr = soldanOkuSolaDayali(dr["STOKKODU"].ToString(), 7) +
                        " " + soldanOkuSagaDayali(string.Format("{0:0}", dr["MIKTAR"].ToString()), 5) +
                        " " + soldanOkuSolaDayali(dr["BIRIMKODU"].ToString(), 2) +
                        " " + soldanOkuSagaDayali(sayiCevir(Math.Round(double.Parse(dr["KDVDAHILFIYAT"].ToString()), 2).ToString(), 2), 6) +
                        " " + soldanOkuSagaDayali(sayiCevir(Math.Round(double.Parse(dr["SH_GENELTOPLAM"].ToString()), 2).ToString(), 2), 8);
                    tmpStr = yildizYaz(tmpStr, "Son", maxKarakter) + "\n";
                    port.WriteLine(soldanOkuSolaDayali(tmpStr.Replace("*", " "), maxKarakter));
                    unvanAdres += tmpStr;

                    if (i == 0)
                    {
                        // The total label starts at the left edge here, and the amount is rounded
                        // to two places as in the other layouts.
                        yaz = yildizYaz("Genel Toplam: " + soldanOkuSagaDayali(sayiCevir(Math.Round(double.Parse(dr["FMGENELTOPLAM"].ToString()), 2).ToString(), 2), 9), "Son", maxKarakter) + "\n";
                    }

                    i = i + 1;
                }
                dr.Close();
                baglanti.Close();

                if (!port.IsOpen)
                    port.Open();
                // This closing rule is 33 characters long, one more than maxKarakter, so how it
                // prints depends on the helpers.
                tmpStr = yildizYaz("---------------------------------", "Son", maxKarakter) + "\n";
                port.WriteLine(soldanOkuSolaDayali(tmpStr.Replace("*", " "), maxKarakter));
                unvanAdres += tmpStr;
                // Written with Write, so the only line break after the total is the "\n" at the
                // end of yaz.
                port.Write(soldanOkuSolaDayali(yaz.Replace("*", " "), maxKarakter));
                unvanAdres += yaz;

                float alacak = clsCariHareket.musteriAlacak(MUSTERIKODU, "A");
                float borc = clsCariHareket.musteriBorc(MUSTERIKODU, "B");
                string bakiye = clsFormat.altFiyatCevir((borc - alacak));
                // With no rows, GENELTOPLAM is empty, float.Parse throws, and the catch shows the
                // failure message.
                string eskiBakiye = clsFormat.altFiyatCevir(float.Parse(bakiye) - float.Parse(GENELTOPLAM));


                // The balance lines are written without a line ending, as in the 48-column layout.
                port.Write(soldanOkuSolaDayali("Eski Bakiye:" + eskiBakiye + "-TL", maxKarakter).Replace("*", " "));
                port.Write(soldanOkuSolaDayali("Son Bakiye :" + bakiye + "-TL", maxKarakter).Replace("*", " "));

                tmpStr = yildizYaz("", "Son", maxKarakter) + "\n";
                port.WriteLine(soldanOkuSolaDayali(tmpStr.Replace("*", " "), maxKarakter));
                unvanAdres += tmpStr;

                tmpStr = yildizYaz("", "Son", maxKarakter) + "\n";
                port.WriteLine(soldanOkuSolaDayali(tmpStr.Replace("*", " "), maxKarakter));
                unvanAdres += tmpStr;

                // The same blank line is written three times and then twice more, five in all,
                // before the port is closed.
                tmpStr = yildizYaz("", "Son", maxKarakter) + "\n";
                port.WriteLine(soldanOkuSolaDayali(tmpStr.Replace("*", " "), maxKarakter));
                unvanAdres += tmpStr;
                // tmpStr still holds the blank line built just above, so these two writes repeat
                // it unchanged.
                port.WriteLine(soldanOkuSolaDayali(tmpStr.Replace("*", " "), maxKarakter));
                unvanAdres += tmpStr;
                port.WriteLine(soldanOkuSolaDayali(tmpStr.Replace("*", " "), maxKarakter));
                unvanAdres += tmpStr;


                port.WriteTimeout = 1500;
                port.ReadTimeout = 1500;

                if (port.IsOpen)
                    port.Close();
            }
            catch
            {
                // Closes the connection and the port if they are still open, then reports the
                // failure. No exception reaches the caller.
                baglanti.Close();
                if (port != null && port.IsOpen)
                    port.Close();
                MessageBox.Show("Evrak Yazdırılamadı");
            }
        }

    }
}
