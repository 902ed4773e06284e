using System.Windows.Forms;

namespace TorbeLix
{
    public partial class frmAcilis
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAcilis));
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.timer1 = new System.Windows.Forms.Timer();
            this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnKaydet = new System.Windows.Forms.Button();
            this.txtAracKm = new TorbeLix.intTextBox();
            this.lblSonKm = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblTarihSaat = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.Acilis = new System.Windows.Forms.TabPage();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnGit = new System.Windows.Forms.Button();
            this.btnVeriTest = new System.Windows.Forms.Button();
            this.cmbPort = new System.Windows.Forms.ComboBox();
            this.btnGpsDurdur = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtEnlem = new System.Windows.Forms.TextBox();
            this.txtBoylam = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.txtUrl = new System.Windows.Forms.TextBox();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabControl1.SuspendLayout();
            this.Acilis.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // btnKaydet
            // 
            resources.ApplyResources(this.btnKaydet, "btnKaydet");
            this.btnKaydet.Name = "btnKaydet";
            this.btnKaydet.Click += new System.EventHandler(this.btnKaydet_Click);
            // 
            // txtAracKm
            // 
            resources.ApplyResources(this.txtAracKm, "txtAracKm");
            this.txtAracKm.Name = "txtAracKm";
            this.txtAracKm.GotFocus += new System.EventHandler(this.klavyeAc);
            this.txtAracKm.LostFocus += new System.EventHandler(this.klavyeKapat);
            this.txtAracKm.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAracKm_KeyDown);
            // 
            // lblSonKm
            // 
            resources.ApplyResources(this.lblSonKm, "lblSonKm");
            this.lblSonKm.Name = "lblSonKm";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Blue;
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Name = "lblTitle";
            // 
            // lblTarihSaat
            // 
            this.lblTarihSaat.BackColor = System.Drawing.Color.Blue;
            resources.ApplyResources(this.lblTarihSaat, "lblTarihSaat");
            this.lblTarihSaat.ForeColor = System.Drawing.Color.White;
            this.lblTarihSaat.Name = "lblTarihSaat";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Name = "label8";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.Acilis);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // Acilis
            // 
            this.Acilis.Controls.Add(this.lblTarihSaat);
            this.Acilis.Controls.Add(this.label5);
            this.Acilis.Controls.Add(this.label8);
            this.Acilis.Controls.Add(this.label6);
            this.Acilis.Controls.Add(this.btnKaydet);
            this.Acilis.Controls.Add(this.txtAracKm);
            this.Acilis.Controls.Add(this.lblSonKm);
            this.Acilis.Controls.Add(this.label4);
            this.Acilis.Controls.Add(this.label7);
            this.Acilis.Controls.Add(this.lblTitle);
            this.Acilis.Controls.Add(this.label3);
            resources.ApplyResources(this.Acilis, "Acilis");
            this.Acilis.Name = "Acilis";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btnGit);
            this.tabPage1.Controls.Add(this.btnVeriTest);
            this.tabPage1.Controls.Add(this.cmbPort);
            this.tabPage1.Controls.Add(this.btnGpsDurdur);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.txtEnlem);
            this.tabPage1.Controls.Add(this.txtBoylam);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            // 
            // btnGit
            // 
            resources.ApplyResources(this.btnGit, "btnGit");
            this.btnGit.Name = "btnGit";
            this.btnGit.Click += new System.EventHandler(this.btnGit_Click);
            // 
            // btnVeriTest
            // 
            resources.ApplyResources(this.btnVeriTest, "btnVeriTest");
            this.btnVeriTest.Name = "btnVeriTest";
            this.btnVeriTest.Click += new System.EventHandler(this.btnVeriTest_Click);
            // 
            // cmbPort
            // 
            this.cmbPort.Items.Add(((string)(resources.GetObject("cmbPort.Items"))));
            this.cmbPort.Items.Add(((string)(resources.GetObject("cmbPort.Items1"))));
            this.cmbPort.Items.Add(((string)(resources.GetObject("cmbPort.Items2"))));
            this.cmbPort.Items.Add(((string)(resources.GetObject("cmbPort.Items3"))));
            this.cmbPort.Items.Add(((string)(resources.GetObject("cmbPort.Items4"))));
            this.cmbPort.Items.Add(((string)(resources.GetObject("cmbPort.Items5"))));
            this.cmbPort.Items.Add(((string)(resources.GetObject("cmbPort.Items6"))));
            this.cmbPort.Items.Add(((string)(resources.GetObject("cmbPort.Items7"))));
            this.cmbPort.Items.Add(((string)(resources.GetObject("cmbPort.Items8"))));
            this.cmbPort.Items.Add(((string)(resources.GetObject("cmbPort.Items9"))));
            resources.ApplyResources(this.cmbPort, "cmbPort");
            this.cmbPort.Name = "cmbPort";
            // 
            // btnGpsDurdur
            // 
            resources.ApplyResources(this.btnGpsDurdur, "btnGpsDurdur");
            this.btnGpsDurdur.Name = "btnGpsDurdur";
            this.btnGpsDurdur.Click += new System.EventHandler(this.btnGpsDurdur_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtEnlem
            // 
            resources.ApplyResources(this.txtEnlem, "txtEnlem");
            this.txtEnlem.Name = "txtEnlem";
            this.txtEnlem.ReadOnly = true;
            // 
            // txtBoylam
            // 
            resources.ApplyResources(this.txtBoylam, "txtBoylam");
            this.txtBoylam.Name = "txtBoylam";
            this.txtBoylam.ReadOnly = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.txtUrl);
            this.tabPage2.Controls.Add(this.webBrowser1);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            // 
            // txtUrl
            // 
            resources.ApplyResources(this.txtUrl, "txtUrl");
            this.txtUrl.Name = "txtUrl";
            // 
            // webBrowser1
            // 
            resources.ApplyResources(this.webBrowser1, "webBrowser1");
            this.webBrowser1.Name = "webBrowser1";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Gold;
            this.panel1.Controls.Add(this.tabControl1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.panel1.GotFocus += new System.EventHandler(this.panel1_GotFocus);
            // 
            // frmAcilis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAcilis";
            this.Load += new System.EventHandler(this.frmAcilis_Load);
            this.tabControl1.ResumeLayout(false);
            this.Acilis.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.IO.Ports.SerialPort serialPort1;
        private Timer timer1;
        private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
        private Label label6;
        private Label label3;
        private Label label4;
        private Button btnKaydet;
        private intTextBox txtAracKm;
        private Label lblSonKm;
        private Label label5;
        private Label lblTitle;
        private Label lblTarihSaat;
        private Label label7;
        private Label label8;
        private TabControl tabControl1;
        private TabPage Acilis;
        private TabPage tabPage1;
        private Button btnGit;
        private Button btnVeriTest;
        private ComboBox cmbPort;
        private Button btnGpsDurdur;
        private Label label2;
        private Label label1;
        private TextBox txtEnlem;
        private TextBox txtBoylam;
        private TabPage tabPage2;
        private TextBox txtUrl;
        private WebBrowser webBrowser1;
        private Panel panel1;
    }
}
