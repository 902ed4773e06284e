// The program's page engine for serial printers (clsYazdir.3 and clsYazdir.5), written for the
// port because its source was missing. It keeps one page of text in memory: CreatePage makes a
// blank page of fixed columns and rows, WriteToLogicalPage puts text at a 1-based column and
// row, and Print sends the page line by line to the serial port named by Port ("COM5:" style,
// the trailing colon is dropped; on Linux the name is the path of a socat pseudo-terminal).
using System;
using System.Text;

namespace TorbeLix
{
    public class SmartDevicePrintEngine : IDisposable
    {
        private string port = "";
        private int sutunSayisi;
        private StringBuilder[] sayfa;

        public SmartDevicePrintEngine()
        {
        }

        /// <summary>
        /// The printer's port as the callers set it: the configured port name with a colon
        /// appended, for example "COM1:".
        /// </summary>
        public string Port
        {
            get { return port; }
            set { port = value ?? ""; }
        }

        /// <summary>
        /// Makes a blank page of rows lines, each cols spaces wide. A second call replaces the
        /// page. Zero or negative sizes give an empty page, on which nothing is written.
        /// </summary>
        public void CreatePage(int cols, int rows)
        {
            if (cols < 0)
            {
                cols = 0;
            }
            if (rows < 0)
            {
                rows = 0;
            }
            sutunSayisi = cols;
            sayfa = new StringBuilder[rows];
            for (int i = 0; i < rows; i++)
            {
                sayfa[i] = new StringBuilder(new string(' ', cols));
            }
        }

        /// <summary>
        /// Writes text onto the page with its first character at column col of row row (both
        /// 1-based), over what was there. The part past the right edge is cut off; a row or
        /// column outside the page writes nothing. For example, on a 10-column page, (8, 1,
        /// "ABCDE") puts "ABC" in columns 8 to 10 of the first line.
        /// </summary>
        public void WriteToLogicalPage(int col, int row, string text)
        {
            if (sayfa == null || string.IsNullOrEmpty(text))
            {
                return;
            }
            if (row < 1 || row > sayfa.Length || col < 1 || col > sutunSayisi)
            {
                return;
            }
            StringBuilder satir = sayfa[row - 1];
            int baslangic = col - 1;
            int uzunluk = Math.Min(text.Length, sutunSayisi - baslangic);
            for (int i = 0; i < uzunluk; i++)
            {
                satir[baslangic + i] = text[i];
            }
        }

        /// <summary>
        /// Sends the page to the printer: opens the serial port (9600 baud, no parity, 8 data
        /// bits, one stop bit), writes every line without its trailing spaces followed by "\r\n",
        /// and closes the port. The page is then blank again, ready for the next page of the same
        /// size, so Print can be called once per page. A port that cannot be opened or written
        /// throws, as the callers expect, and the page is kept.
        /// </summary>
        public void Print()
        {
            if (sayfa == null)
            {
                return;
            }
            string portAdi = SerialPortName(port);
            if (portAdi == "")
            {
                throw new InvalidOperationException("SmartDevicePrintEngine: Port is not set.");
            }

            StringBuilder metin = new StringBuilder();
            for (int i = 0; i < sayfa.Length; i++)
            {
                metin.Append(sayfa[i].ToString().TrimEnd());
                metin.Append("\r\n");
            }

            // A second SerialPort on the same name may be open in the caller (direkYazdir2); on
            // Linux the name is a pseudo-terminal, which may be opened twice. The type is named in
            // full so that a SerialPort class of the program's own namespace is never picked up.
            System.IO.Ports.SerialPort seriPort = new System.IO.Ports.SerialPort(portAdi, 9600,
                System.IO.Ports.Parity.None, 8, System.IO.Ports.StopBits.One);
            try
            {
                seriPort.WriteTimeout = 15000;
                seriPort.ReadTimeout = 15000;
                seriPort.Open();
                seriPort.Write(metin.ToString());
            }
            finally
            {
                if (seriPort.IsOpen)
                {
                    seriPort.Close();
                }
                seriPort.Dispose();
            }

            CreatePage(sutunSayisi, sayfa.Length);
        }

        /// <summary>
        /// Drops the page. The engine holds no open port between calls.
        /// </summary>
        public void Dispose()
        {
            sayfa = null;
            sutunSayisi = 0;
        }

        /// <summary>
        /// The SerialPort name for a Port value: surrounding blanks and one trailing colon removed
        /// ("COM1:" gives "COM1", "/tmp/ttyV0:" gives "/tmp/ttyV0").
        /// </summary>
        private static string SerialPortName(string portDegeri)
        {
            string ad = (portDegeri ?? "").Trim();
            if (ad.EndsWith(":"))
            {
                ad = ad.Substring(0, ad.Length - 1);
            }
            return ad;
        }
    }
}
