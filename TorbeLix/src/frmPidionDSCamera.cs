/*
 * Shows a live camera preview in a panel and saves one still photo for a document into the imzalar
 * folder under frmGiris.norveliaDBDir. Load opens the camera on the panel and starts the preview,
 * and the checkbox switches the flash. Capture saves the photo, stops the preview, turns the flash
 * off, sets frmImza.fotoCektimi and closes the form. Closing stops the preview and the flash again
 * and drops the camera, so each form instance gives one camera session.
 */
namespace TorbeLix
{
    using Pidion.DSCamera;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmPidionDSCamera : Form
    {
        private Camera cam = new Camera();
        private Button btnCapture;
        private Button btnKapat;
        private CheckBox chkFlashAcik;
        private IContainer components;
        /// <summary>
        /// Set by the caller before the form is shown. Series and number are joined directly, so
        /// series "A" with number "123" gives "A123_photo.jpg".
        /// </summary>
        public static string evrakSeri;
        public static string evrakSira;
        private Panel panel1;

        public frmPidionDSCamera()
        {
            this.InitializeComponent();
        }

        private void btnCapture_Click(object sender, EventArgs e)
        {
            string path = frmGiris.norveliaDBDir + "imzalar\\";
            // The file name depends only on series and number, so a second capture for the same
            // document writes to the same path.
            path = path + @"\" + evrakSeri + evrakSira + "_photo.jpg";
            this.cam.CaptureStillImage(path);
            this.cam.StopPreview();
            // Flash is switched off only after the capture, so the capture uses whatever the
            // checkbox last set.
            this.cam.SetFlash(false);
            // Set only after the capture call returns, so the signature screen is never told about
            // a photo that was not taken.
            frmImza.fotoCektimi = true;
            base.Close();
        }

        private void btnKapat_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void chkFlashAcik_CheckStateChanged(object sender, EventArgs e)
        {
            // Load never sets the flash, so it changes only when the user toggles the checkbox,
            // which starts unchecked.
            if (this.chkFlashAcik.Checked)
            {
                this.cam.SetFlash(true);
            }
            else
            {
                this.cam.SetFlash(false);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void frmPidionDSCamera_Closing(object sender, CancelEventArgs e)
        {
            this.cam.StopPreview();
            this.cam.SetFlash(false);
            // Closing also runs after a capture. Once this is null, this form instance cannot use
            // the camera again.
            this.cam = null;
        }

        private void frmPidionDSCamera_Load(object sender, EventArgs e)
        {
            // Passes the enum's zero value as the pin format.
            Camera.MediaSubTypes pinformat = default(Camera.MediaSubTypes);
            this.cam.Open(this.panel1, 0, 0, this.panel1.Width, this.panel1.Height, pinformat);
            // A failure to set the resolution is ignored, so the preview still starts at whatever
            // resolution Open left.
            try
            {
                this.cam.SetResolution(240);
            }
            catch
            {
            }
            this.cam.StartPreview();
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.chkFlashAcik = new CheckBox();
            this.btnCapture = new Button();
            this.btnKapat = new Button();
            base.SuspendLayout();
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(240, 0xe8);
            this.chkFlashAcik.ForeColor = SystemColors.ControlDarkDark;
            this.chkFlashAcik.Location = new Point(0x4b, 0xee);
            this.chkFlashAcik.Name = "chkFlashAcik";
            this.chkFlashAcik.Size = new Size(100, 20);
            this.chkFlashAcik.TabIndex = 1;
            this.chkFlashAcik.Text = "Flash Açık";
            this.chkFlashAcik.CheckStateChanged += new EventHandler(this.chkFlashAcik_CheckStateChanged);
            this.btnCapture.Location = new Point(2, 0xee);
            this.btnCapture.Name = "btnCapture";
            this.btnCapture.Size = new Size(0x4a, 20);
            this.btnCapture.TabIndex = 2;
            this.btnCapture.Text = "Foto Çek";
            this.btnCapture.Click += new EventHandler(this.btnCapture_Click);
            this.btnKapat.Location = new Point(0xa5, 0xee);
            this.btnKapat.Name = "btnKapat";
            this.btnKapat.Size = new Size(0x48, 20);
            this.btnKapat.TabIndex = 3;
            this.btnKapat.Text = "Kapat";
            this.btnKapat.Click += new EventHandler(this.btnKapat_Click);
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.AutoScroll = true;
            base.ClientSize = new Size(240, 0x126);
            base.Controls.Add(this.btnKapat);
            base.Controls.Add(this.chkFlashAcik);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.btnCapture);
            base.Name = "frmPidionDSCamera";
            this.Text = "PIDION BIP 6000 KAMERA";
            base.Load += new EventHandler(this.frmPidionDSCamera_Load);
            base.Closing += new CancelEventHandler(this.frmPidionDSCamera_Closing);
            base.ResumeLayout(false);
        }
    }
}
