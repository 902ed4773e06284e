/*
 * A GPS tools menu that stays locked until a code is typed. Each edit of the password box compares
 * its text with frmGiris.gpsSifre, and a match reveals buttons that open frmGPSAyar, frmGPS and
 * frmTaskManager as modal dialogs. A match can also set the Pidion stop flag. When
 * frmGiris.klavyeDurumu is true, the on-screen keyboard is enabled when the box gets focus and
 * disabled when it loses focus. All shared state lives in static fields of frmGiris, frmGPS,
 * frmPidionGPS and PlasiyerBilgileri.
 */
using System;
using System.Windows.Forms;
using Microsoft.WindowsCE;

namespace TorbeLix
{
    public class frmGPSGiris : Form
    {
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtSifre;
        private System.Windows.Forms.Button btnGPSAyar;
        private System.Windows.Forms.Button btnGPSIzleyici;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Created with the components container in InitializeComponent, so the Dispose override
        /// below releases it along with the form.
        /// </summary>
        private Microsoft.WindowsCE.Forms.InputPanel klavye;
        private System.Windows.Forms.Button btnGpsAktarici;
        private System.Windows.Forms.Button btnKapat;
        private System.ComponentModel.IContainer components = null;

        public frmGPSGiris()
        {
            // Every handler below reads controls that are created and wired here, so this call has
            // to come before any of them can run.
            InitializeComponent();
          
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            // Runs on every keystroke, so the buttons show only once the whole text equals the
            // device's code (gpsSifre in Norvelia.ini) exactly. Nothing here hides them again if the
            // text changes afterwards.
            if (txtSifre.Text == frmGiris.gpsSifre)
            {
                btnGPSAyar.Visible = true;
                btnGPSIzleyici.Visible = true;
                btnGpsAktarici.Visible = true;
                // ToUpper makes the navigation setting match regardless of case.
                if (frmGiris.navigasyonVarmi.ToUpper() == "EVET")
                {
                    if (PlasiyerBilgileri.gpsTipi == PlasiyerBilgileri.gpsTipleri.PIDION1300 || PlasiyerBilgileri.gpsTipi == PlasiyerBilgileri.gpsTipleri.PIDION6000)
                    {
                        // Only the two Pidion types get a stop flag. The standard type is left
                        // running.
                        frmPidionGPS.gpsDursunmu = true;                   
                    }
                    else if (PlasiyerBilgileri.gpsTipi == PlasiyerBilgileri.gpsTipleri.STANDART)
                    {
                    }
                }

                                               
                
            }
        }

        private void btnGPSIzleyici_Click(object sender, EventArgs e)
        {
            // If the viewer is already open, it is flagged to show instead of a second copy being
            // opened.
            if (frmGPS.formAcikmi == false)
            {
                frmGPS gps = new frmGPS();
                // ShowDialog blocks until the viewer closes, so frmGPS.formAcikmi is read again on
                // the next click.
                gps.ShowDialog();
                gps = null;
            }
            else
            {
                frmGPS.formGorunsunmu = true;
            }
        }

        private void btnGPSAyar_Click(object sender, EventArgs e)
        {
            frmGPSAyar ayar = new frmGPSAyar();
            // A new settings dialog is built on each click and blocks this menu until it is
            // closed.
            ayar.ShowDialog();
        }

        private void klavyeAc(object sender, EventArgs e)
        {
            // The keyboard is toggled on focus changes only while klavyeDurumu is set. Otherwise
            // it stays as it was.
            if (frmGiris.klavyeDurumu == true)
            {
                klavye.Enabled = true;
            }
        }

        private void klavyeKapat(object sender, EventArgs e)
        {
            if (frmGiris.klavyeDurumu == true)
            {
                klavye.Enabled = false;
            }
        }

        private void btnGpsAktarici_Click(object sender, EventArgs e)
        {
            frmTaskManager f = new frmTaskManager();        
            // This is modal like the other tool buttons, so this menu gets input back only after
            // the dialog closes.
            f.ShowDialog();
        }

        private void btnKapat_Click(object sender, EventArgs e)
        {
            this.Close();        
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the InputPanel, so this also releases the on-screen keyboard.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGPSGiris));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnKapat = new System.Windows.Forms.Button();
            this.btnGpsAktarici = new System.Windows.Forms.Button();
            this.txtSifre = new System.Windows.Forms.TextBox();
            this.btnGPSAyar = new System.Windows.Forms.Button();
            this.btnGPSIzleyici = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.klavye = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LightGray;
            this.panel1.Controls.Add(this.btnKapat);
            this.panel1.Controls.Add(this.btnGpsAktarici);
            this.panel1.Controls.Add(this.txtSifre);
            this.panel1.Controls.Add(this.btnGPSAyar);
            this.panel1.Controls.Add(this.btnGPSIzleyici);
            this.panel1.Controls.Add(this.label1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // btnKapat
            // 
            resources.ApplyResources(this.btnKapat, "btnKapat");
            this.btnKapat.Name = "btnKapat";
            this.btnKapat.Click += new System.EventHandler(this.btnKapat_Click);
            // 
            // btnGpsAktarici
            // 
            resources.ApplyResources(this.btnGpsAktarici, "btnGpsAktarici");
            this.btnGpsAktarici.Name = "btnGpsAktarici";
            this.btnGpsAktarici.Click += new System.EventHandler(this.btnGpsAktarici_Click);
            // 
            // txtSifre
            // 
            resources.ApplyResources(this.txtSifre, "txtSifre");
            this.txtSifre.Name = "txtSifre";
            this.txtSifre.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            this.txtSifre.GotFocus += new System.EventHandler(this.klavyeAc);
            this.txtSifre.LostFocus += new System.EventHandler(this.klavyeKapat);
            // 
            // btnGPSAyar
            // 
            resources.ApplyResources(this.btnGPSAyar, "btnGPSAyar");
            this.btnGPSAyar.Name = "btnGPSAyar";
            this.btnGPSAyar.Click += new System.EventHandler(this.btnGPSAyar_Click);
            // 
            // btnGPSIzleyici
            // 
            resources.ApplyResources(this.btnGPSIzleyici, "btnGPSIzleyici");
            this.btnGPSIzleyici.Name = "btnGPSIzleyici";
            this.btnGPSIzleyici.Click += new System.EventHandler(this.btnGPSIzleyici_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // frmGPSGiris
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panel1);
            this.Name = "frmGPSGiris";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
