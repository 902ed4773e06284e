namespace TorbeLix{



    public partial class frmRehberMusteri : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtKoduArama;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtUnvanArama;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnKapat;
        private System.Windows.Forms.ListView lvListe;
        private System.Windows.Forms.Button btnSecVeDevamEt;
        private System.Windows.Forms.Button btnAra;
        private System.Windows.Forms.ColumnHeader columnHeaderKodu;
        private System.Windows.Forms.ColumnHeader columnHeaderUnvan;
        private System.Windows.Forms.ColumnHeader columnHeaderAdres;
        private System.Windows.Forms.ColumnHeader columnHeaderIlce;
        private System.Windows.Forms.ColumnHeader columnHeaderIl;
        private System.Windows.Forms.ColumnHeader columnHeaderVN;
        private System.Windows.Forms.ColumnHeader columnHeaderVD;   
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtKoduArama = new System.Windows.Forms.TextBox();
            this.btnKapat = new System.Windows.Forms.Button();
            this.txtUnvanArama = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnAra = new System.Windows.Forms.Button();
            this.btnSecVeDevamEt = new System.Windows.Forms.Button();
            this.lvListe = new System.Windows.Forms.ListView();
            this.columnHeaderKodu = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderUnvan = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderAdres = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderIlce = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderIl = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderVN = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderVD = new System.Windows.Forms.ColumnHeader();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.lvListe);
            this.panel1.Controls.Add(this.btnSecVeDevamEt);
            this.panel1.Controls.Add(this.btnAra);
            this.panel1.Controls.Add(this.txtUnvanArama);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.btnKapat);
            this.panel1.Controls.Add(this.txtKoduArama);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(235, 272);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(5, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 20);
            this.label1.Text = "Kodu:";
            // 
            // txtKoduArama
            // 
            this.txtKoduArama.Location = new System.Drawing.Point(52, 4);
            this.txtKoduArama.Name = "txtKoduArama";
            this.txtKoduArama.Size = new System.Drawing.Size(147, 23);
            this.txtKoduArama.TabIndex = 1;
            // 
            // btnKapat
            // 
            this.btnKapat.Location = new System.Drawing.Point(206, 5);
            this.btnKapat.Name = "btnKapat";
            this.btnKapat.Size = new System.Drawing.Size(26, 20);
            this.btnKapat.TabIndex = 2;
            this.btnKapat.Text = "X";
            this.btnKapat.Click += new System.EventHandler(this.btnKapat_Click);
            // 
            // txtUnvanArama
            // 
            this.txtUnvanArama.Location = new System.Drawing.Point(52, 28);
            this.txtUnvanArama.Name = "txtUnvanArama";
            this.txtUnvanArama.Size = new System.Drawing.Size(147, 23);
            this.txtUnvanArama.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(5, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 20);
            this.label2.Text = "Ünvan :";
            // 
            // btnAra
            // 
            this.btnAra.Location = new System.Drawing.Point(205, 29);
            this.btnAra.Name = "btnAra";
            this.btnAra.Size = new System.Drawing.Size(26, 20);
            this.btnAra.TabIndex = 6;
            this.btnAra.Text = "?";
            this.btnAra.Click += new System.EventHandler(this.btnAra_Click);
            // 
            // btnSecVeDevamEt
            // 
            this.btnSecVeDevamEt.Location = new System.Drawing.Point(5, 53);
            this.btnSecVeDevamEt.Name = "btnSecVeDevamEt";
            this.btnSecVeDevamEt.Size = new System.Drawing.Size(226, 20);
            this.btnSecVeDevamEt.TabIndex = 7;
            this.btnSecVeDevamEt.Text = "Seç ve Devam Et";
            this.btnSecVeDevamEt.Click += new System.EventHandler(this.btnSecVeDevamEt_Click);
            // 
            // lvListe
            // 
            this.lvListe.Columns.Add(this.columnHeaderKodu);
            this.lvListe.Columns.Add(this.columnHeaderUnvan);
            this.lvListe.Columns.Add(this.columnHeaderAdres);
            this.lvListe.Columns.Add(this.columnHeaderIlce);
            this.lvListe.Columns.Add(this.columnHeaderIl);
            this.lvListe.Columns.Add(this.columnHeaderVN);
            this.lvListe.Columns.Add(this.columnHeaderVD);
            this.lvListe.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);  
            this.lvListe.FullRowSelect = true;
            this.lvListe.Location = new System.Drawing.Point(5, 79);
            this.lvListe.Name = "lvListe";
            this.lvListe.Size = new System.Drawing.Size(226, 190);
            this.lvListe.TabIndex = 8;
            this.lvListe.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderKodu
            // 
            this.columnHeaderKodu.Text = "Kodu";  
            this.columnHeaderKodu.Width = 60;
            // 
            // columnHeaderUnvan
            // 
            this.columnHeaderUnvan.Text = "Ünvan";
            this.columnHeaderUnvan.Width = 200;
            // 
            // columnHeaderAdres
            // 
            this.columnHeaderAdres.Text = "Adres";
            this.columnHeaderAdres.Width = 200;
            // 
            // columnHeaderIlce
            // 
            this.columnHeaderIlce.Text = "İlçe";
            this.columnHeaderIlce.Width = 60;
            // 
            // columnHeaderIl
            // 
            this.columnHeaderIl.Text = "İl";
            this.columnHeaderIl.Width = 60;
            // 
            // columnHeaderVN
            // 
            this.columnHeaderVN.Text = "VN";
            this.columnHeaderVN.Width = 60;
            // 
            // columnHeaderVD
            // 
            this.columnHeaderVD.Text = "VD";
            this.columnHeaderVD.Width = 60;
            // 
            // frmRehberMusteri
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(238, 275);
            this.Controls.Add(this.panel1);
            this.Name = "frmRehberMusteri";
            this.Text = "Musteri";
            this.Load += new System.EventHandler(this.frmRehberMusteri_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
