/*
 * A startup form that asks for the vehicle's odometer reading, shows the clock and live GPS
 * coordinates, and records an opening visit. Load reads the last saved km into the text box and
 * into the static sonAracKm. timer1 (enabled at startup, 1000 ms) refreshes the clock each tick;
 * when navigation is on, it also copies coordinates from frmPidionGPS or parses NMEA text from
 * serialPort1, depending on the GPS type. Saving checks the new km against sonAracKm and calls
 * clsIslemler.ziyaretKaydet with the text box coordinates. It then shows the next form and closes
 * this one.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Globalization;
using Microsoft.WindowsCE.Forms;

namespace TorbeLix
{
    public partial class frmAcilis : Form
    {
        /// <summary>
        /// Form shown after a successful save; when null, a new frmSatisNoktasiIslemleri is opened
        /// instead.
        /// </summary>
        public Form gidecekForm;
        public string Latitude; //enlem derece cinsinden
        public string Longitude; //boylam derece cinsinden
        public frmAcilis()
        {
            InitializeComponent();
        }
        public frmAcilis(Form frm)
        {
            gidecekForm = frm;
            InitializeComponent();
        }
        #region Değişkenler

        /// <summary>
        /// Passed as the description argument of ziyaretKaydet in btnKaydet_Click; it is static, so
        /// its value is shared by every instance.
        /// </summary>
        public static string gelenAciklama = "";
        /// <summary>
        /// Lower bound for a new km entry, set in Load from clsIslemler.sonKmYaz; btnKaydet_Click
        /// rejects smaller values but accepts an equal one.
        /// </summary>
        public static Int32 sonAracKm=0;
        
        

        #endregion
        private void frmAcilis_Load(object sender, EventArgs e)
        {
                if (frmGiris.isletimSistemi == "WM")
                {

                    // The exit menu item is added only when frmGiris.isletimSistemi is "WM";
                    // otherwise the form has no menu.
                    MainMenu mnu = new MainMenu();
                    this.Menu = mnu;

                    MenuItem item = new MenuItem();
                    item.Text = "Çıkış";
                    item.Click += new EventHandler(menuItemCikis_Click);

                    this.Menu.MenuItems.Add(item);
                
                }
                txtAracKm.SelectAll();
                // The same value is also copied to lblSonKm and fetched again into sonAracKm, so
                // the three start out equal.
                txtAracKm.Text = clsIslemler.sonKmYaz().ToString();
                lblSonKm.Text = txtAracKm.Text;
                sonAracKm = clsIslemler.sonKmYaz();

        }

        /// <summary>
        /// Only acts when frmGiris.navigasyonVarmi is exactly "Evet" (case-sensitive here, unlike
        /// timer1_Tick) and the GPS type is STANDART.
        /// </summary>
        private void comportKontrol()
        {
            if (frmGiris.navigasyonVarmi == "Evet")
            {
                if (PlasiyerBilgileri.gpsTipi == PlasiyerBilgileri.gpsTipleri.STANDART)
                {
                    try
                    {
                        
                        int i = 1;
                        // Tries COM1 to COM9 and stops at the first port that opens, so that
                        // port is left open and recorded in navigasyonPortNo. A message names it.
                        while (i < 10)
                        {
                            try
                            {
                                // Closing first lets each attempt reuse the same SerialPort object
                                // for a new port name.
                                serialPort1.Close();
                                serialPort1.PortName = "COM" + i.ToString();
                                serialPort1.BaudRate = 115200;
                                serialPort1.Open();
                                frmGiris.navigasyonPortNo = "COM" + i.ToString();
                                MessageBox.Show("GPS Port No COM" + i.ToString());
                                break;
                            }
                            catch
                            {

                            }
                            i += 1;
                        }

                    }
                    catch (Exception hata)
                    {
                        MessageBox.Show(hata.Message, "COM Hatası");
                    }
                }
            }
        }

        /// <summary>
        /// Reads whatever serial data is buffered and scans it for GGA sentences. Each GPGGA found
        /// overwrites Latitude and Longitude, so the last one in the buffer wins. Fields 2 and 4
        /// are ddmm.mmmm and dddmm.mmmm values, and fields 3 and 5 are the hemisphere letters
        /// placed in front of the result.
        /// </summary>
        private void koordinatBul()
        {
            // Lets pending UI messages run before the read, since this runs on the timer in the UI
            // thread.
            Application.DoEvents();
            if (serialPort1.IsOpen)
            {
                string cs = serialPort1.ReadExisting();
                // Each '$' starts an NMEA sentence, so after the split the first comma field is
                // the sentence name without the '$'.
                string[] words = cs.Split('$');  //$ karakterini aldırtıyorum           
                foreach (var word in words)
                {
                    
                    string w = word;
                    string[] gpgga = w.Split(',');
                    if (gpgga[0] == "GPGGA")
                    {

                        // A sentence with empty position fields or cut short at the end of a read
                        // makes the parse or the indexing throw, which the catch turns into the
                        // "not found" text.
                        try
                        {

                            // Worked example: "4807.038" is 48 degrees and 7.038 minutes, so
                            // 48 + 7.038 / 60 = 48.1173. With hemisphere "N" the result is "N48.1173".
                            double deger = Convert.ToDouble(gpgga[2], CultureInfo.InvariantCulture);
                            double derece = Math.Floor(deger / 100);
                            deger = derece + (deger - derece * 100) / 60;

                            Latitude = gpgga[3].ToString() + deger.ToString("0.#####", CultureInfo.InvariantCulture);

                            double deger1 = Convert.ToDouble(gpgga[4], CultureInfo.InvariantCulture);
                            double derece1 = Math.Floor(deger1 / 100);
                            // Example: "01131.000" gives 11 degrees and 31 minutes, 11 + 31 / 60 =
                            // 11.51667, and with "E" the result is "E11.51667".
                            deger1 = derece1 + (deger1 - derece1 * 100) / 60;

                            Longitude = gpgga[5].ToString() + deger1.ToString("0.#####", CultureInfo.InvariantCulture);

                            txtEnlem.Text = Latitude;
                            txtBoylam.Text = Longitude;
                            webBrowser1.Visible = true;
                        }
                        catch
                        {
                            txtEnlem.Text = "GPS Bulunamadı";
                            txtBoylam.Text = "GPS Bulunamadı";
                        }

                    }
                }
            }
            else
            {
                txtEnlem.Text = "COM Port Kapalı";
                txtBoylam.Text = "COM Port Kapalı";
            }
        }

        /// <summary>
        /// Builds a Google Maps query "q=lat%2Clon" (%2C is an encoded comma) and loads it into
        /// webBrowser1. It returns without navigating when either value is empty. Navigation errors
        /// are shown in a message box.
        /// </summary>
        private void haritaGoster(string lat, string lon)
        {
            if (lat == string.Empty || lon == string.Empty)
            {
                return;
            }
            try
            {
                System.Text.StringBuilder url = new System.Text.StringBuilder();
                url.Append("http://maps.google.com/maps?q=");
                if (lat != string.Empty)
                {
                    url.Append(lat + "%2C");
                }
                if (lon != string.Empty)
                {
                    url.Append(lon);
                }
                webBrowser1.Navigate(new Uri(url.ToString()));
                txtUrl.Text = url.ToString();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString(), "Error");
            }
        }


        /// <summary>
        /// Shows the map from whatever the coordinate boxes currently hold, which may be status
        /// text rather than numbers.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            string lat = "";
            string lon = "";
            lat = txtEnlem.Text;
            lon = txtBoylam.Text;
            haritaGoster(lat, lon);
        }

        /// <summary>
        /// Runs every second while timer1 is enabled, so stopping the timer also freezes the clock
        /// label.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            lblTarihSaat.Text = string.Format("{0:dd/MM/yyyy HH:mm:ss}", DateTime.Now);

            // ToUpper makes the navigation check case-insensitive here.
            if (frmGiris.navigasyonVarmi.ToUpper() == "EVET")
            {
                // Both Pidion models read the same static coordinates from frmPidionGPS; only
                // STANDART parses the serial port here.
                if (PlasiyerBilgileri.gpsTipi == PlasiyerBilgileri.gpsTipleri.PIDION1300)
                {
                    txtEnlem.Text = frmPidionGPS.Latitude;
                    txtBoylam.Text = frmPidionGPS.Longitude;
                }
                else if (PlasiyerBilgileri.gpsTipi == PlasiyerBilgileri.gpsTipleri.PIDION6000)
                {
                    txtEnlem.Text = frmPidionGPS.Latitude;
                    txtBoylam.Text = frmPidionGPS.Longitude;
                }
                if (PlasiyerBilgileri.gpsTipi == PlasiyerBilgileri.gpsTipleri.STANDART)
                {
                    koordinatBul();
                }
            }
            
        }

        /// <summary>
        /// The button text holds the on/off state. Text matching neither label leaves the timer
        /// unchanged.
        /// </summary>
        private void btnGpsDurdur_Click(object sender, EventArgs e)
        {
            if (btnGpsDurdur.Text == "GPS Durdur")
            {
                timer1.Enabled = false;
                btnGpsDurdur.Text = "GPS Başlat";
            }
            else if (btnGpsDurdur.Text == "GPS Başlat")
            {
                timer1.Enabled = true;
                btnGpsDurdur.Text = "GPS Durdur";
            }
        }

        /// <summary>
        /// Reopens serialPort1 on the port name picked in cmbPort. Any failure is swallowed, so the
        /// port may be left closed.
        /// </summary>
        private void btnVeriTest_Click(object sender, EventArgs e)
        {
            try
            {
                serialPort1.Close();
                serialPort1.PortName = cmbPort.Text;
                serialPort1.Open();
            }
            catch
            {

            }
        }

        private void btnGit_Click(object sender, EventArgs e)
        {
            string lat = "";
            string lon = "";
            lat = txtEnlem.Text;
            lon = txtBoylam.Text;
            haritaGoster(lat, lon);
            // Index 2 is tabPage2, the third tab added, which holds webBrowser1.
            tabControl1.SelectedIndex = 2;
        }

        private void btnKaydet_Click(object sender, EventArgs e)
        {
            Int32 aracKmTemp = 0;
            // txtAracKm must hold a whole number in Int32 range.
            try
            {
                aracKmTemp = Int32.Parse(txtAracKm.Text);
            }
            catch
            {
                MessageBox.Show("Km Değeri Geçersiz");
                txtAracKm.SelectAll();
                return;
            }
            
            
            // An entry equal to the last km passes; only a smaller one is refused and the text
            // selected for retyping.
            if (aracKmTemp < sonAracKm)
            {
                MessageBox.Show("Yeni Km Son Km Den Küçük Olamaz");
                txtAracKm.SelectAll();
            }
            else 
            {
                // The coordinate arguments are taken straight from the text boxes, so they may
                // hold "COM Port Kapalı" or "GPS Bulunamadı" instead of coordinates.
                clsIslemler.ziyaretKaydet(DateTime.Now, frmGiris.plasiyerKodu, frmGiris.plasiyerKodu, DateTime.Now, DateTime.Now, aracKmTemp, false, "", frmAcilis.gelenAciklama, false, (txtEnlem.Text), (txtBoylam.Text), "", "", "ACILIS", "ZIYARET", 0, "TERMINAL ACILISI");
                if (gidecekForm != null)
                {
                    // The next form is shown before this one closes.
                    gidecekForm.Show();
                }
                else
                {
                    frmSatisNoktasiIslemleri frmSatisIslemleri = new frmSatisNoktasiIslemleri();
                    frmSatisIslemleri.Show();
                }
                this.Close();
            }

        }

        /// <summary>
        /// The soft input panel follows focus on txtAracKm, but only when frmGiris.klavyeDurumu is
        /// true.
        /// </summary>
        private void klavyeAc(object sender, EventArgs e)
        {
            if (frmGiris.klavyeDurumu == true)
            {
                inputPanel1.Enabled = true;
            }
        }

        private void klavyeKapat(object sender, EventArgs e)
        {
            if (frmGiris.klavyeDurumu == true)
            {
                inputPanel1.Enabled = false;
            }
        }
        void menuItemCikis_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void txtAracKm_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter saves exactly as the button does, including the validation messages.
            if (e.KeyCode == Keys.Return) // ENTER TUSUNA BASILIRSA
            {
                btnKaydet_Click(sender, e);
            }
        }

        private void panel1_GotFocus(object sender, EventArgs e)
        {
            
        }
       
    }
}
