/*
 * Reads NMEA text from a serial port on a one-second timer and turns each $GPGGA sentence that has
 * a fix into decimal latitude, longitude and a satellite count. Load opens the port once. Each
 * tick appends the new text to a buffer and passes every complete line to konumBul, which converts
 * coordinates through dereceBul. The static flags tell other code whether the reader is running
 * and whether the form should be visible; the timer acts on that second flag.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace TorbeLix
{
    /// <summary>
    /// GPS izleyici: the standard GPS receiver sends NMEA sentences on the serial port
    /// frmGiris.navigasyonPortNo. Every second the form reads them, computes the position from the
    /// $GPGGA sentence and publishes it in okunanEnlem, okunanBoylam and bulunanUyduSayisi. "Gizle"
    /// only hides the form, which goes on reading until it is closed; formGorunsunmu shows it again.
    /// </summary>
    public class frmGPS : Form
    {
        /// <summary>
        /// These start as "0" and then hold the last good fix; losing the fix does not reset them.
        /// </summary>
        public static string okunanEnlem = "0";
        public static string okunanBoylam = "0";
        public static string bulunanUyduSayisi = "0";
        /// <summary>
        /// This is true from Load until a real close; a hide leaves it true.
        /// </summary>
        public static bool formAcikmi = false;
        public static bool formGorunsunmu = false;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtEnlem;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtBoylam;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtUyduSayisi;
        private System.Windows.Forms.Label lblDurum;
        private System.Windows.Forms.Button btnGizle;
        private System.Windows.Forms.Button btnKapat;
        private System.Windows.Forms.Timer timer1;
        private System.IO.Ports.SerialPort serialPort1;

        // A sentence that arrives in two reads is kept here until its end of line comes.
        private string okunanMetin = "";

        public frmGPS()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtEnlem = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtBoylam = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtUyduSayisi = new System.Windows.Forms.TextBox();
            this.lblDurum = new System.Windows.Forms.Label();
            this.btnGizle = new System.Windows.Forms.Button();
            this.btnKapat = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LightGray;
            this.panel1.Controls.Add(this.btnKapat);
            this.panel1.Controls.Add(this.btnGizle);
            this.panel1.Controls.Add(this.lblDurum);
            this.panel1.Controls.Add(this.txtUyduSayisi);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.txtBoylam);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txtEnlem);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 294);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(13, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.Text = "Enlem :";
            // 
            // txtEnlem
            // 
            this.txtEnlem.Location = new System.Drawing.Point(119, 17);
            this.txtEnlem.Name = "txtEnlem";
            this.txtEnlem.ReadOnly = true;
            this.txtEnlem.Size = new System.Drawing.Size(100, 23);
            this.txtEnlem.TabIndex = 0;
            this.txtEnlem.Text = "0";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(13, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 20);
            this.label2.Text = "Boylam :";
            // 
            // txtBoylam
            // 
            this.txtBoylam.Location = new System.Drawing.Point(119, 47);
            this.txtBoylam.Name = "txtBoylam";
            this.txtBoylam.ReadOnly = true;
            this.txtBoylam.Size = new System.Drawing.Size(100, 23);
            this.txtBoylam.TabIndex = 1;
            this.txtBoylam.Text = "0";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(13, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 20);
            this.label3.Text = "Uydu Sayısı :";
            // 
            // txtUyduSayisi
            // 
            this.txtUyduSayisi.Location = new System.Drawing.Point(119, 77);
            this.txtUyduSayisi.Name = "txtUyduSayisi";
            this.txtUyduSayisi.ReadOnly = true;
            this.txtUyduSayisi.Size = new System.Drawing.Size(100, 23);
            this.txtUyduSayisi.TabIndex = 2;
            this.txtUyduSayisi.Text = "0";
            // 
            // lblDurum
            // 
            this.lblDurum.Location = new System.Drawing.Point(13, 115);
            this.lblDurum.Name = "lblDurum";
            this.lblDurum.Size = new System.Drawing.Size(206, 40);
            // 
            // btnGizle
            // 
            this.btnGizle.Location = new System.Drawing.Point(13, 199);
            this.btnGizle.Name = "btnGizle";
            this.btnGizle.Size = new System.Drawing.Size(206, 35);
            this.btnGizle.TabIndex = 3;
            this.btnGizle.Text = "Gizle";
            this.btnGizle.Click += new System.EventHandler(this.btnGizle_Click);
            // 
            // btnKapat
            // 
            this.btnKapat.Location = new System.Drawing.Point(13, 240);
            this.btnKapat.Name = "btnKapat";
            this.btnKapat.Size = new System.Drawing.Size(206, 35);
            this.btnKapat.TabIndex = 4;
            this.btnKapat.Text = "Kapat";
            this.btnKapat.Click += new System.EventHandler(this.btnKapat_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // serialPort1
            // 
            this.serialPort1.BaudRate = 115200;
            // 
            // frmGPS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.Controls.Add(this.panel1);
            this.Name = "frmGPS";
            this.Text = "GPS İzleyici";
            this.Load += new System.EventHandler(this.frmGPS_Load);
            this.Closed += new System.EventHandler(this.frmGPS_Closed);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void frmGPS_Load(object sender, EventArgs e)
        {
            formAcikmi = true;
            formGorunsunmu = true;
            // A viewer shown again after "Gizle" loads again with its port still open.
            if (serialPort1.IsOpen)
            {
                return;
            }
            try
            {
                // The port runs at the 115200 baud set in InitializeComponent; if opening throws,
                // the timer still starts, but its ticks only handle showing the form.
                serialPort1.PortName = frmGiris.navigasyonPortNo;
                serialPort1.Open();
                lblDurum.Text = "GPS Port " + serialPort1.PortName;
            }
            catch
            {
                lblDurum.Text = "COM Port Kapalı";
            }
            timer1.Enabled = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Setting formGorunsunmu back to true while the form is hidden makes it reappear
            // within about one second.
            if (formGorunsunmu == true && this.Visible == false)
            {
                this.Show();
            }
            if (serialPort1.IsOpen)
            {
                // ReadExisting returns only what is already buffered, so a tick does not wait for
                // data.
                okunanMetin += serialPort1.ReadExisting();
                // With the buffer "$GPGGA,...\r\n$GPR", the sentence before the last '\n' is
                // handled, Trim drops its '\r', and "$GPR" waits for the next tick.
                int satirSonu = okunanMetin.LastIndexOf('\n');
                if (satirSonu >= 0)
                {
                    foreach (string cumle in okunanMetin.Substring(0, satirSonu).Split('\n'))
                    {
                        konumBul(cumle.Trim());
                    }
                    okunanMetin = okunanMetin.Substring(satirSonu + 1);
                }
            }
        }

        /// <summary>
        /// $GPGGA,time,ddmm.mmmm,N/S,dddmm.mmmm,E/W,fix,satellites,...: the position in degrees
        /// (south and west negative), taken only while the receiver has a fix.
        /// </summary>
        private void konumBul(string cumle)
        {
            // The text after '*' is cut off before splitting; Split always gives at least one
            // element, so alanlar[0] exists even for an empty line.
            string[] alanlar = cumle.Split('*')[0].Split(',');
            if (alanlar[0] != "$GPGGA" || alanlar.Length < 8)
            {
                return;
            }
            // Field 6 is the fix quality; an empty or "0" value only changes the status and keeps
            // the last position.
            if (alanlar[6] == "" || alanlar[6] == "0")
            {
                lblDurum.Text = "GPS Bulunamadı";
                return;
            }
            try
            {
                okunanEnlem = dereceBul(alanlar[2], alanlar[3] == "S");
                okunanBoylam = dereceBul(alanlar[4], alanlar[5] == "W");
                // Parsing and reprinting turns "08" into "8"; a non-numeric count, or an empty
                // coordinate in dereceBul, throws the FormatException caught below.
                bulunanUyduSayisi = int.Parse(alanlar[7]).ToString();
                txtEnlem.Text = okunanEnlem;
                txtBoylam.Text = okunanBoylam;
                txtUyduSayisi.Text = bulunanUyduSayisi;
                lblDurum.Text = "GPS Port " + serialPort1.PortName;
            }
            catch (FormatException)
            {
                lblDurum.Text = "GPS Bulunamadı";
            }
        }

        private static string dereceBul(string dereceDakika, bool eksi)
        {
            double deger = double.Parse(dereceDakika, CultureInfo.InvariantCulture);
            // For "4807.038": floor(48.07038) is 48, 4807.038 % 100 is 7.038, and 7.038 / 60 is
            // 0.1173, giving "48.117300", or "-48.117300" for S or W.
            double derece = Math.Floor(deger / 100) + (deger % 100) / 60;
            return (eksi ? -derece : derece).ToString("0.000000", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A dialog is ended with Close, which only hides it (hiding it leaves the screen under it
        /// disabled on Mono); a form shown again by the timer is hidden.
        /// </summary>
        private void btnGizle_Click(object sender, EventArgs e)
        {
            formGorunsunmu = false;
            if (this.Modal)
            {
                this.Close();
            }
            else
            {
                this.Hide();
            }
        }

        private void btnKapat_Click(object sender, EventArgs e)
        {
            // A close through this button leaves formGorunsunmu true, so the Closed handler does
            // the full shutdown.
            this.Close();
        }

        private void frmGPS_Closed(object sender, EventArgs e)
        {
            // Closed by "Gizle": the form goes on reading.
            if (formGorunsunmu == false)
            {
                return;
            }
            // A real close stops the timer and the port and clears formAcikmi, so other code knows
            // no reader is running.
            timer1.Enabled = false;
            serialPort1.Close();
            formAcikmi = false;
        }
    }
}
