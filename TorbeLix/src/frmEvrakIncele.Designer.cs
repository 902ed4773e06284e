using System;
using System.Drawing;
using System.Windows.Forms;

namespace TorbeLix
{
    /// <summary>
    /// frmEvrakIncele için Özet açıklaması.
    /// </summary>
    public partial class frmEvrakIncele : System.Windows.Forms.Form
    {
        /// <summary>
        /// The tab control is sized to the full client area of 238 x 261. Every page is 230 x 232,
        /// so the controls on each page are placed within that area.
        /// </summary>
        private System.Windows.Forms.TabControl tcAna;
        #region TabPage Ust -------------------------------

        private System.Windows.Forms.TabPage tpUst;

        /// <summary>
        /// These radio buttons, like the others on the collection page, all share tpTahsilat as
        /// their container. That makes them one mutually exclusive group, so checking any printer
        /// unchecks the rest. radioAdp400 starts checked.
        /// </summary>
        private System.Windows.Forms.RadioButton radioEPSONTMU295;
        private System.Windows.Forms.RadioButton radioWoosimTahsilat;
        private System.Windows.Forms.RadioButton radioButtonMZ320;
        private System.Windows.Forms.RadioButton radioArgox;
        private System.Windows.Forms.RadioButton radioQSPRINTER;

        private System.Windows.Forms.RadioButton radioPidion;
        private System.Windows.Forms.RadioButton radioJolieMark;

        private System.Windows.Forms.Button btnKapat;
        private System.Windows.Forms.Label lblNormalIade;
        private System.Windows.Forms.Label lblNormalIadeText;
        private System.Windows.Forms.Label lblAlisSatisTipi;
        private System.Windows.Forms.Label lblAlisSatisTipiText;
        private System.Windows.Forms.Label lblEvrakTipi;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lblBakiye;
        private System.Windows.Forms.Label lblBakiyeText;
        private System.Windows.Forms.Label lblAdres;
        private System.Windows.Forms.Label lblMusteriUnvan;
        private System.Windows.Forms.Label lblUstKodu;
        private System.Windows.Forms.Label lblUstKoduText;
        private System.Windows.Forms.TextBox txtEvrakSira;
        private System.Windows.Forms.TextBox txtEvrakSeri;
        private System.Windows.Forms.Label label6;
        #endregion
        #region TabPage SatSip -------------------

        private System.Windows.Forms.TabPage tpSatSip;
        private System.Windows.Forms.Button btnFisYazdir;
        private System.Windows.Forms.Button btnImza;
        private System.Windows.Forms.Button btnSiparisIptal;
        private System.Windows.Forms.ComboBox cmbComPort;
        /// <summary>
        /// The print-type items are the strings "0" to "4", not numbers. Readers must parse the
        /// selected text, and the same five items are repeated for the collection and transfer
        /// pages.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbYazdirmaTipi;
        private System.Windows.Forms.ComboBox cmbSablon;
        private System.Windows.Forms.Button btnYazdir;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// The three general discount fields below are declared as TextBox but created as
        /// txtFloatTextBox, which compiles only while txtFloatTextBox derives from TextBox. Code
        /// that needs the derived members must cast them.
        /// </summary>
        private txtFloatTextBox txtSatirIskontoToplam;
        private System.Windows.Forms.TextBox txtGenelIskontoYuzde1;
        private System.Windows.Forms.TextBox txtGenelIskontoYuzde2;
        private System.Windows.Forms.TextBox txtGenelIskontoYuzde3;
        private txtFloatTextBox txtGenelToplam;
        private txtFloatTextBox txtKdvToplam;
        private txtFloatTextBox txtAraToplam;
        private txtFloatTextBox txtGenelIskontoToplam;
        /// <summary>
        /// Columns are added in a fixed order: 14 line columns, then 10 colour name and quantity
        /// pairs. Any code that fills sub-items by position depends on this order, so a column
        /// inserted here shifts every later index.
        /// </summary>
        private System.Windows.Forms.ListView lvListeKalem;
        private System.Windows.Forms.ColumnHeader chStokKodu;
        private System.Windows.Forms.ColumnHeader chStokAdi;
        private System.Windows.Forms.ColumnHeader chMiktar;
        private System.Windows.Forms.ColumnHeader chBirimKodu;
        private System.Windows.Forms.ColumnHeader chFiyat;
        private System.Windows.Forms.ColumnHeader chBirimFiyat;
        private System.Windows.Forms.ColumnHeader chIskonto1;
        private System.Windows.Forms.ColumnHeader chIskonto2;
        private System.Windows.Forms.ColumnHeader chIskonto3;
        private System.Windows.Forms.ColumnHeader chIskonto4;
        private System.Windows.Forms.ColumnHeader chIskonto5;
        private System.Windows.Forms.ColumnHeader chAraToplam;
        private System.Windows.Forms.ColumnHeader chKdvToplam;
        private System.Windows.Forms.ColumnHeader chGenelToplam;
        private System.Windows.Forms.ColumnHeader chRenkAdi1;
        private System.Windows.Forms.ColumnHeader chRenkMiktar1;
        private System.Windows.Forms.ColumnHeader chRenkAdi2;
        private System.Windows.Forms.ColumnHeader chRenkMiktar2;
        private System.Windows.Forms.ColumnHeader chRenkAdi3;
        private System.Windows.Forms.ColumnHeader chRenkMiktar3;
        private System.Windows.Forms.ColumnHeader chRenkAdi4;
        private System.Windows.Forms.ColumnHeader chRenkMiktar4;
        private System.Windows.Forms.ColumnHeader chRenkAdi5;
        private System.Windows.Forms.ColumnHeader chRenkMiktar5;
        private System.Windows.Forms.ColumnHeader chRenkAdi6;
        private System.Windows.Forms.ColumnHeader chRenkMiktar6;
        private System.Windows.Forms.ColumnHeader chRenkAdi7;
        private System.Windows.Forms.ColumnHeader chRenkMiktar7;
        private System.Windows.Forms.ColumnHeader chRenkAdi8;
        private System.Windows.Forms.ColumnHeader chRenkMiktar8;
        private System.Windows.Forms.ColumnHeader chRenkAdi9;
        private System.Windows.Forms.ColumnHeader chRenkMiktar9;
        private System.Windows.Forms.ColumnHeader chRenkAdi10;
        private System.Windows.Forms.ColumnHeader chRenkMilktar10;
        #endregion
        #region TabPage Tahsilat --------------------
        private System.Windows.Forms.TabPage tpTahsilat;
        /// <summary>
        /// This is a Label even though it has a txt prefix. It is added to the page before panel2,
        /// which puts it in front of that black panel in the z-order, so its total shows over the
        /// dark band. Reordering the Controls.Add calls would hide it.
        /// </summary>
        private System.Windows.Forms.Label txtTahsilatToplam;
        private System.Windows.Forms.Button btnTahsilatIptal;
        private System.Windows.Forms.ComboBox cmbComPortTahsilat;
        private System.Windows.Forms.ComboBox cmbYazdirmaTipiTahsilat;
        private System.Windows.Forms.Button btnYazdirTahsilat;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ListView lvListeTahsilat;
        private System.Windows.Forms.ColumnHeader chTahsilatTipi;
        private System.Windows.Forms.ColumnHeader chTutar;
        private System.Windows.Forms.ColumnHeader chAlacakBorc;
        private System.Windows.Forms.ColumnHeader chTarih;
        private System.Windows.Forms.ColumnHeader chVadeTarihi;
        private System.Windows.Forms.ColumnHeader chAciklama;
        private System.Windows.Forms.ColumnHeader chCekNo;
        private System.Windows.Forms.ColumnHeader chBanka;
        private System.Windows.Forms.ColumnHeader chKasaKodu;
        private System.Windows.Forms.ColumnHeader chPortFoyNo;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Only this printer option has a CheckedChanged handler wired. The other printer choices
        /// are read from their Checked state when needed.
        /// </summary>
        private System.Windows.Forms.RadioButton radioEpson;
        private System.Windows.Forms.RadioButton radioAdp400;
        /// <summary>
        /// When checked, this box asks for two copies of the collection printout.
        /// </summary>
        private System.Windows.Forms.CheckBox chkCiftNusha;
        private System.Windows.Forms.Button btnAktarilmadiYap;
        #endregion
        #region Depo Transfer

        private System.Windows.Forms.Button btnImzaDat;
        private System.Windows.Forms.TabPage tpDepoTransfer;
        private System.Windows.Forms.Label lblTarihDepoTransfer;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lblHedefDepo;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblKaynakDepo;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtEvrakSiraDepoTransfer;
        private System.Windows.Forms.TextBox txtEvrakSeriDepoTransfer;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btnYazdirRuloDepoTransfer;
        private System.Windows.Forms.ComboBox cmbComPortDepoTransfer;
        private System.Windows.Forms.ComboBox cmbYazdirmaTipiDepoTransfer;
        private System.Windows.Forms.ComboBox cmbSablonDepoTransfer;
        private System.Windows.Forms.Button btnYazdirDepoTransfer;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private txtFloatTextBox txtGenelToplamDepoTransfer;
        private txtFloatTextBox txtKdvToplamDepoTransfer;
        private txtFloatTextBox txtAraToplamDepoTransfer;
        /// <summary>
        /// The transfer list has the same 14 columns, with the same titles and widths, as the first
        /// 14 columns of lvListeKalem. Keep them aligned if code fills both the same way.
        /// </summary>
        private System.Windows.Forms.ListView lvListeDepoTransfer;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader14;

        #endregion
        /// <summary>
        /// Layout is suspended while the controls are built and resumed at the end, with the tab
        /// pages resumed before the form, so the many position and size settings cause one layout
        /// pass instead of one per property.
        /// </summary>
        private void InitializeComponent()
        {
            this.tcAna = new System.Windows.Forms.TabControl();
            this.tpUst = new System.Windows.Forms.TabPage();
            this.btnAktarilmadiYap = new System.Windows.Forms.Button();
            this.btnKapat = new System.Windows.Forms.Button();
            this.lblNormalIade = new System.Windows.Forms.Label();
            this.lblNormalIadeText = new System.Windows.Forms.Label();
            this.lblAlisSatisTipi = new System.Windows.Forms.Label();
            this.lblAlisSatisTipiText = new System.Windows.Forms.Label();
            this.lblEvrakTipi = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lblBakiye = new System.Windows.Forms.Label();
            this.lblBakiyeText = new System.Windows.Forms.Label();
            this.lblAdres = new System.Windows.Forms.Label();
            this.lblMusteriUnvan = new System.Windows.Forms.Label();
            this.lblUstKodu = new System.Windows.Forms.Label();
            this.lblUstKoduText = new System.Windows.Forms.Label();
            this.txtEvrakSira = new System.Windows.Forms.TextBox();
            this.txtEvrakSeri = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tpSatSip = new System.Windows.Forms.TabPage();
            this.btnFisYazdir = new System.Windows.Forms.Button();
            this.btnImza = new System.Windows.Forms.Button();
            this.btnSiparisIptal = new System.Windows.Forms.Button();
            this.cmbComPort = new System.Windows.Forms.ComboBox();
            this.cmbYazdirmaTipi = new System.Windows.Forms.ComboBox();
            this.cmbSablon = new System.Windows.Forms.ComboBox();
            this.btnYazdir = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSatirIskontoToplam = new TorbeLix.txtFloatTextBox();
            this.txtGenelIskontoYuzde1 = new TorbeLix.txtFloatTextBox();
            this.txtGenelIskontoYuzde2 = new TorbeLix.txtFloatTextBox();
            this.txtGenelIskontoYuzde3 = new TorbeLix.txtFloatTextBox();
            this.txtGenelToplam = new TorbeLix.txtFloatTextBox();
            this.txtKdvToplam = new TorbeLix.txtFloatTextBox();
            this.txtAraToplam = new TorbeLix.txtFloatTextBox();
            this.txtGenelIskontoToplam = new TorbeLix.txtFloatTextBox();
            this.lvListeKalem = new System.Windows.Forms.ListView();
            this.chStokKodu = new System.Windows.Forms.ColumnHeader();
            this.chStokAdi = new System.Windows.Forms.ColumnHeader();
            this.chMiktar = new System.Windows.Forms.ColumnHeader();
            this.chBirimKodu = new System.Windows.Forms.ColumnHeader();
            this.chFiyat = new System.Windows.Forms.ColumnHeader();
            this.chBirimFiyat = new System.Windows.Forms.ColumnHeader();
            this.chIskonto1 = new System.Windows.Forms.ColumnHeader();
            this.chIskonto2 = new System.Windows.Forms.ColumnHeader();
            this.chIskonto3 = new System.Windows.Forms.ColumnHeader();
            this.chIskonto4 = new System.Windows.Forms.ColumnHeader();
            this.chIskonto5 = new System.Windows.Forms.ColumnHeader();
            this.chAraToplam = new System.Windows.Forms.ColumnHeader();
            this.chKdvToplam = new System.Windows.Forms.ColumnHeader();
            this.chGenelToplam = new System.Windows.Forms.ColumnHeader();
            this.chRenkAdi1 = new System.Windows.Forms.ColumnHeader();
            this.chRenkMiktar1 = new System.Windows.Forms.ColumnHeader();
            this.chRenkAdi2 = new System.Windows.Forms.ColumnHeader();
            this.chRenkMiktar2 = new System.Windows.Forms.ColumnHeader();
            this.chRenkAdi3 = new System.Windows.Forms.ColumnHeader();
            this.chRenkMiktar3 = new System.Windows.Forms.ColumnHeader();
            this.chRenkAdi4 = new System.Windows.Forms.ColumnHeader();
            this.chRenkMiktar4 = new System.Windows.Forms.ColumnHeader();
            this.chRenkAdi5 = new System.Windows.Forms.ColumnHeader();
            this.chRenkMiktar5 = new System.Windows.Forms.ColumnHeader();
            this.chRenkAdi6 = new System.Windows.Forms.ColumnHeader();
            this.chRenkMiktar6 = new System.Windows.Forms.ColumnHeader();
            this.chRenkAdi7 = new System.Windows.Forms.ColumnHeader();
            this.chRenkMiktar7 = new System.Windows.Forms.ColumnHeader();
            this.chRenkAdi8 = new System.Windows.Forms.ColumnHeader();
            this.chRenkMiktar8 = new System.Windows.Forms.ColumnHeader();
            this.chRenkAdi9 = new System.Windows.Forms.ColumnHeader();
            this.chRenkMiktar9 = new System.Windows.Forms.ColumnHeader();
            this.chRenkAdi10 = new System.Windows.Forms.ColumnHeader();
            this.chRenkMilktar10 = new System.Windows.Forms.ColumnHeader();
            this.tpTahsilat = new System.Windows.Forms.TabPage();
            this.radioQSPRINTER = new System.Windows.Forms.RadioButton();
            this.radioButtonMZ320 = new System.Windows.Forms.RadioButton();
            this.radioEPSONTMU295 = new System.Windows.Forms.RadioButton();
            this.radioArgox = new System.Windows.Forms.RadioButton();
            this.radioPidion = new System.Windows.Forms.RadioButton();
            this.radioJolieMark = new System.Windows.Forms.RadioButton();
            this.btnTahsilatIptal = new System.Windows.Forms.Button();
            this.txtTahsilatToplam = new System.Windows.Forms.Label();
            this.cmbComPortTahsilat = new System.Windows.Forms.ComboBox();
            this.cmbYazdirmaTipiTahsilat = new System.Windows.Forms.ComboBox();
            this.btnYazdirTahsilat = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.lvListeTahsilat = new System.Windows.Forms.ListView();
            this.chTahsilatTipi = new System.Windows.Forms.ColumnHeader();
            this.chTutar = new System.Windows.Forms.ColumnHeader();
            this.chAlacakBorc = new System.Windows.Forms.ColumnHeader();
            this.chTarih = new System.Windows.Forms.ColumnHeader();
            this.chVadeTarihi = new System.Windows.Forms.ColumnHeader();
            this.chAciklama = new System.Windows.Forms.ColumnHeader();
            this.chCekNo = new System.Windows.Forms.ColumnHeader();
            this.chBanka = new System.Windows.Forms.ColumnHeader();
            this.chKasaKodu = new System.Windows.Forms.ColumnHeader();
            this.chPortFoyNo = new System.Windows.Forms.ColumnHeader();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radioEpson = new System.Windows.Forms.RadioButton();
            this.radioAdp400 = new System.Windows.Forms.RadioButton();
            this.chkCiftNusha = new System.Windows.Forms.CheckBox();
            this.radioWoosimTahsilat = new System.Windows.Forms.RadioButton();
            this.tpDepoTransfer = new System.Windows.Forms.TabPage();
            this.btnImzaDat = new System.Windows.Forms.Button();
            this.lblTarihDepoTransfer = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lblHedefDepo = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lblKaynakDepo = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtEvrakSiraDepoTransfer = new System.Windows.Forms.TextBox();
            this.txtEvrakSeriDepoTransfer = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.btnYazdirRuloDepoTransfer = new System.Windows.Forms.Button();
            this.cmbComPortDepoTransfer = new System.Windows.Forms.ComboBox();
            this.cmbYazdirmaTipiDepoTransfer = new System.Windows.Forms.ComboBox();
            this.cmbSablonDepoTransfer = new System.Windows.Forms.ComboBox();
            this.btnYazdirDepoTransfer = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.txtGenelToplamDepoTransfer = new TorbeLix.txtFloatTextBox();
            this.txtKdvToplamDepoTransfer = new TorbeLix.txtFloatTextBox();
            this.txtAraToplamDepoTransfer = new TorbeLix.txtFloatTextBox();
            this.lvListeDepoTransfer = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.tcAna.SuspendLayout();
            this.tpUst.SuspendLayout();
            this.tpSatSip.SuspendLayout();
            this.tpTahsilat.SuspendLayout();
            this.tpDepoTransfer.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcAna
            // 
            this.tcAna.Controls.Add(this.tpUst);
            this.tcAna.Controls.Add(this.tpSatSip);
            this.tcAna.Controls.Add(this.tpTahsilat);
            this.tcAna.Controls.Add(this.tpDepoTransfer);
            this.tcAna.Location = new System.Drawing.Point(0, 0);
            this.tcAna.Name = "tcAna";
            this.tcAna.SelectedIndex = 0;
            this.tcAna.Size = new System.Drawing.Size(238, 261);
            this.tcAna.TabIndex = 0;
            // 
            // tpUst
            // 
            this.tpUst.BackColor = System.Drawing.Color.BurlyWood;
            this.tpUst.Controls.Add(this.btnAktarilmadiYap);
            this.tpUst.Controls.Add(this.btnKapat);
            this.tpUst.Controls.Add(this.lblNormalIade);
            this.tpUst.Controls.Add(this.lblNormalIadeText);
            this.tpUst.Controls.Add(this.lblAlisSatisTipi);
            this.tpUst.Controls.Add(this.lblAlisSatisTipiText);
            this.tpUst.Controls.Add(this.lblEvrakTipi);
            this.tpUst.Controls.Add(this.label11);
            this.tpUst.Controls.Add(this.lblBakiye);
            this.tpUst.Controls.Add(this.lblBakiyeText);
            this.tpUst.Controls.Add(this.lblAdres);
            this.tpUst.Controls.Add(this.lblMusteriUnvan);
            this.tpUst.Controls.Add(this.lblUstKodu);
            this.tpUst.Controls.Add(this.lblUstKoduText);
            this.tpUst.Controls.Add(this.txtEvrakSira);
            this.tpUst.Controls.Add(this.txtEvrakSeri);
            this.tpUst.Controls.Add(this.label6);
            this.tpUst.Location = new System.Drawing.Point(4, 25);
            this.tpUst.Name = "tpUst";
            this.tpUst.Size = new System.Drawing.Size(230, 232);
            this.tpUst.Text = "Üst";
            // 
            // btnAktarilmadiYap
            // 
            this.btnAktarilmadiYap.Location = new System.Drawing.Point(3, 212);
            this.btnAktarilmadiYap.Name = "btnAktarilmadiYap";
            this.btnAktarilmadiYap.Size = new System.Drawing.Size(149, 20);
            this.btnAktarilmadiYap.TabIndex = 27;
            this.btnAktarilmadiYap.Text = "Aktarılmadı Yap";
            this.btnAktarilmadiYap.Click += new System.EventHandler(this.btnAktarilmadiYap_Click);
            // 
            // btnKapat
            // 
            this.btnKapat.Location = new System.Drawing.Point(158, 212);
            this.btnKapat.Name = "btnKapat";
            this.btnKapat.Size = new System.Drawing.Size(72, 20);
            this.btnKapat.TabIndex = 13;
            this.btnKapat.Text = "Kapat";
            this.btnKapat.Click += new System.EventHandler(this.btnKapat_Click);
            // 
            // lblNormalIade
            // 
            this.lblNormalIade.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.lblNormalIade.Location = new System.Drawing.Point(114, 69);
            this.lblNormalIade.Name = "lblNormalIade";
            this.lblNormalIade.Size = new System.Drawing.Size(113, 12);
            this.lblNormalIade.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblNormalIadeText
            // 
            this.lblNormalIadeText.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.lblNormalIadeText.Location = new System.Drawing.Point(3, 69);
            this.lblNormalIadeText.Name = "lblNormalIadeText";
            this.lblNormalIadeText.Size = new System.Drawing.Size(105, 12);
            this.lblNormalIadeText.Text = "Normal / İade : ";
            // 
            // lblAlisSatisTipi
            // 
            this.lblAlisSatisTipi.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.lblAlisSatisTipi.Location = new System.Drawing.Point(114, 50);
            this.lblAlisSatisTipi.Name = "lblAlisSatisTipi";
            this.lblAlisSatisTipi.Size = new System.Drawing.Size(113, 12);
            this.lblAlisSatisTipi.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblAlisSatisTipiText
            // 
            this.lblAlisSatisTipiText.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.lblAlisSatisTipiText.Location = new System.Drawing.Point(3, 50);
            this.lblAlisSatisTipiText.Name = "lblAlisSatisTipiText";
            this.lblAlisSatisTipiText.Size = new System.Drawing.Size(105, 12);
            this.lblAlisSatisTipiText.Text = "Tipi : ";
            // 
            // lblEvrakTipi
            // 
            this.lblEvrakTipi.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.lblEvrakTipi.Location = new System.Drawing.Point(114, 33);
            this.lblEvrakTipi.Name = "lblEvrakTipi";
            this.lblEvrakTipi.Size = new System.Drawing.Size(113, 12);
            this.lblEvrakTipi.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.label11.Location = new System.Drawing.Point(3, 33);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(105, 12);
            this.label11.Text = "Evrak Tipi : ";
            // 
            // lblBakiye
            // 
            this.lblBakiye.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.lblBakiye.Location = new System.Drawing.Point(114, 190);
            this.lblBakiye.Name = "lblBakiye";
            this.lblBakiye.Size = new System.Drawing.Size(113, 12);
            this.lblBakiye.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblBakiyeText
            // 
            this.lblBakiyeText.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.lblBakiyeText.Location = new System.Drawing.Point(3, 190);
            this.lblBakiyeText.Name = "lblBakiyeText";
            this.lblBakiyeText.Size = new System.Drawing.Size(105, 12);
            this.lblBakiyeText.Text = "Bakiye : ";
            // 
            // lblAdres
            // 
            this.lblAdres.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.lblAdres.Location = new System.Drawing.Point(3, 149);
            this.lblAdres.Name = "lblAdres";
            this.lblAdres.Size = new System.Drawing.Size(224, 36);
            // 
            // lblMusteriUnvan
            // 
            this.lblMusteriUnvan.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.lblMusteriUnvan.Location = new System.Drawing.Point(3, 113);
            this.lblMusteriUnvan.Name = "lblMusteriUnvan";
            this.lblMusteriUnvan.Size = new System.Drawing.Size(224, 36);
            // 
            // lblUstKodu
            // 
            this.lblUstKodu.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.lblUstKodu.Location = new System.Drawing.Point(114, 90);
            this.lblUstKodu.Name = "lblUstKodu";
            this.lblUstKodu.Size = new System.Drawing.Size(113, 12);
            this.lblUstKodu.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUstKoduText
            // 
            this.lblUstKoduText.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.lblUstKoduText.Location = new System.Drawing.Point(3, 90);
            this.lblUstKoduText.Name = "lblUstKoduText";
            this.lblUstKoduText.Size = new System.Drawing.Size(105, 12);
            this.lblUstKoduText.Text = "Cari Bilgileri :";
            // 
            // txtEvrakSira
            // 
            this.txtEvrakSira.BackColor = System.Drawing.Color.White;
            this.txtEvrakSira.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtEvrakSira.Location = new System.Drawing.Point(157, 7);
            this.txtEvrakSira.Name = "txtEvrakSira";
            this.txtEvrakSira.ReadOnly = true;
            this.txtEvrakSira.Size = new System.Drawing.Size(70, 18);
            this.txtEvrakSira.TabIndex = 3;
            // 
            // txtEvrakSeri
            // 
            this.txtEvrakSeri.BackColor = System.Drawing.Color.White;
            this.txtEvrakSeri.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtEvrakSeri.Location = new System.Drawing.Point(114, 7);
            this.txtEvrakSeri.Name = "txtEvrakSeri";
            this.txtEvrakSeri.ReadOnly = true;
            this.txtEvrakSeri.Size = new System.Drawing.Size(37, 18);
            this.txtEvrakSeri.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.label6.Location = new System.Drawing.Point(3, 11);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(105, 12);
            this.label6.Text = "Evrak Seri / Sıra :";
            // 
            // tpSatSip
            // 
            this.tpSatSip.BackColor = System.Drawing.Color.DarkCyan;
            this.tpSatSip.Controls.Add(this.btnFisYazdir);
            this.tpSatSip.Controls.Add(this.btnImza);
            this.tpSatSip.Controls.Add(this.btnSiparisIptal);
            this.tpSatSip.Controls.Add(this.cmbComPort);
            this.tpSatSip.Controls.Add(this.cmbYazdirmaTipi);
            this.tpSatSip.Controls.Add(this.cmbSablon);
            this.tpSatSip.Controls.Add(this.btnYazdir);
            this.tpSatSip.Controls.Add(this.panel1);
            this.tpSatSip.Controls.Add(this.label7);
            this.tpSatSip.Controls.Add(this.label4);
            this.tpSatSip.Controls.Add(this.label3);
            this.tpSatSip.Controls.Add(this.label2);
            this.tpSatSip.Controls.Add(this.label1);
            this.tpSatSip.Controls.Add(this.txtSatirIskontoToplam);
            this.tpSatSip.Controls.Add(this.txtGenelIskontoYuzde1);
            this.tpSatSip.Controls.Add(this.txtGenelIskontoYuzde2);
            this.tpSatSip.Controls.Add(this.txtGenelIskontoYuzde3);
            this.tpSatSip.Controls.Add(this.txtGenelToplam);
            this.tpSatSip.Controls.Add(this.txtKdvToplam);
            this.tpSatSip.Controls.Add(this.txtAraToplam);
            this.tpSatSip.Controls.Add(this.txtGenelIskontoToplam);
            this.tpSatSip.Controls.Add(this.lvListeKalem);
            this.tpSatSip.Location = new System.Drawing.Point(4, 25);
            this.tpSatSip.Name = "tpSatSip";
            this.tpSatSip.Size = new System.Drawing.Size(230, 232);
            this.tpSatSip.Text = "Sipariş";
            // 
            // btnFisYazdir
            // 
            this.btnFisYazdir.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.btnFisYazdir.Location = new System.Drawing.Point(154, 176);
            this.btnFisYazdir.Name = "btnFisYazdir";
            this.btnFisYazdir.Size = new System.Drawing.Size(72, 18);
            this.btnFisYazdir.TabIndex = 57;
            this.btnFisYazdir.Text = "Fiş";
            this.btnFisYazdir.Click += new System.EventHandler(this.btnFisYazdir_Click);
            // 
            // btnImza
            // 
            this.btnImza.Location = new System.Drawing.Point(145, 92);
            this.btnImza.Name = "btnImza";
            this.btnImza.Size = new System.Drawing.Size(80, 20);
            this.btnImza.TabIndex = 50;
            this.btnImza.Text = "imza";
            this.btnImza.Click += new System.EventHandler(this.btnImza_Click);
            // 
            // btnSiparisIptal
            // 
            this.btnSiparisIptal.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.btnSiparisIptal.Location = new System.Drawing.Point(154, 213);
            this.btnSiparisIptal.Name = "btnSiparisIptal";
            this.btnSiparisIptal.Size = new System.Drawing.Size(71, 18);
            this.btnSiparisIptal.TabIndex = 43;
            this.btnSiparisIptal.Text = "Evrak Sil";
            this.btnSiparisIptal.Click += new System.EventHandler(this.btnSiparisIptal_Click);
            // 
            // cmbComPort
            // 
            this.cmbComPort.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cmbComPort.Location = new System.Drawing.Point(42, 175);
            this.cmbComPort.Name = "cmbComPort";
            this.cmbComPort.Size = new System.Drawing.Size(109, 19);
            this.cmbComPort.TabIndex = 36;
            // 
            // cmbYazdirmaTipi
            // 
            this.cmbYazdirmaTipi.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cmbYazdirmaTipi.Items.Add("0");
            this.cmbYazdirmaTipi.Items.Add("1");
            this.cmbYazdirmaTipi.Items.Add("2");
            this.cmbYazdirmaTipi.Items.Add("3");
            this.cmbYazdirmaTipi.Items.Add("4");
            this.cmbYazdirmaTipi.Location = new System.Drawing.Point(4, 174);
            this.cmbYazdirmaTipi.Name = "cmbYazdirmaTipi";
            this.cmbYazdirmaTipi.Size = new System.Drawing.Size(36, 19);
            this.cmbYazdirmaTipi.TabIndex = 35;
            // 
            // cmbSablon
            // 
            this.cmbSablon.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cmbSablon.Location = new System.Drawing.Point(4, 195);
            this.cmbSablon.Name = "cmbSablon";
            this.cmbSablon.Size = new System.Drawing.Size(147, 19);
            this.cmbSablon.TabIndex = 34;
            this.cmbSablon.SelectedIndexChanged += new System.EventHandler(this.cmbSablon_SelectedIndexChanged);
            // 
            // btnYazdir
            // 
            this.btnYazdir.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.btnYazdir.Location = new System.Drawing.Point(154, 194);
            this.btnYazdir.Name = "btnYazdir";
            this.btnYazdir.Size = new System.Drawing.Size(71, 18);
            this.btnYazdir.TabIndex = 24;
            this.btnYazdir.Text = "Yazdır";
            this.btnYazdir.Click += new System.EventHandler(this.btnYazdir_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.DarkOrange;
            this.panel1.Location = new System.Drawing.Point(4, 133);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(223, 9);
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.label7.Location = new System.Drawing.Point(6, 97);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(83, 12);
            this.label7.Text = "Satır Isk Toplam : ";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(6, 119);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(83, 12);
            this.label4.Text = "Evrak Altı Isk : ";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(154, 143);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 12);
            this.label3.Text = "Genel Toplam";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(82, 143);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.Text = "Kdv Toplam";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(6, 142);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.Text = "Ara Toplam";
            // 
            // txtSatirIskontoToplam
            // 
            this.txtSatirIskontoToplam.BackColor = System.Drawing.Color.White;
            this.txtSatirIskontoToplam.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtSatirIskontoToplam.Location = new System.Drawing.Point(90, 92);
            this.txtSatirIskontoToplam.Name = "txtSatirIskontoToplam";
            this.txtSatirIskontoToplam.ReadOnly = true;
            this.txtSatirIskontoToplam.Size = new System.Drawing.Size(54, 20);
            this.txtSatirIskontoToplam.TabIndex = 19;
            this.txtSatirIskontoToplam.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtGenelIskontoYuzde1
            // 
            this.txtGenelIskontoYuzde1.BackColor = System.Drawing.Color.White;
            this.txtGenelIskontoYuzde1.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtGenelIskontoYuzde1.Location = new System.Drawing.Point(90, 113);
            this.txtGenelIskontoYuzde1.Name = "txtGenelIskontoYuzde1";
            this.txtGenelIskontoYuzde1.ReadOnly = true;
            this.txtGenelIskontoYuzde1.Size = new System.Drawing.Size(26, 20);
            this.txtGenelIskontoYuzde1.TabIndex = 33;
            // 
            // txtGenelIskontoYuzde2
            // 
            this.txtGenelIskontoYuzde2.BackColor = System.Drawing.Color.White;
            this.txtGenelIskontoYuzde2.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtGenelIskontoYuzde2.Location = new System.Drawing.Point(117, 113);
            this.txtGenelIskontoYuzde2.Name = "txtGenelIskontoYuzde2";
            this.txtGenelIskontoYuzde2.ReadOnly = true;
            this.txtGenelIskontoYuzde2.Size = new System.Drawing.Size(27, 20);
            this.txtGenelIskontoYuzde2.TabIndex = 32;
            // 
            // txtGenelIskontoYuzde3
            // 
            this.txtGenelIskontoYuzde3.BackColor = System.Drawing.Color.White;
            this.txtGenelIskontoYuzde3.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtGenelIskontoYuzde3.Location = new System.Drawing.Point(145, 113);
            this.txtGenelIskontoYuzde3.Name = "txtGenelIskontoYuzde3";
            this.txtGenelIskontoYuzde3.ReadOnly = true;
            this.txtGenelIskontoYuzde3.Size = new System.Drawing.Size(25, 20);
            this.txtGenelIskontoYuzde3.TabIndex = 31;
            // 
            // txtGenelToplam
            // 
            this.txtGenelToplam.BackColor = System.Drawing.Color.White;
            this.txtGenelToplam.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtGenelToplam.Location = new System.Drawing.Point(154, 156);
            this.txtGenelToplam.Name = "txtGenelToplam";
            this.txtGenelToplam.ReadOnly = true;
            this.txtGenelToplam.Size = new System.Drawing.Size(71, 20);
            this.txtGenelToplam.TabIndex = 6;
            this.txtGenelToplam.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtKdvToplam
            // 
            this.txtKdvToplam.BackColor = System.Drawing.Color.White;
            this.txtKdvToplam.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtKdvToplam.Location = new System.Drawing.Point(80, 155);
            this.txtKdvToplam.Name = "txtKdvToplam";
            this.txtKdvToplam.ReadOnly = true;
            this.txtKdvToplam.Size = new System.Drawing.Size(71, 20);
            this.txtKdvToplam.TabIndex = 5;
            this.txtKdvToplam.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtAraToplam
            // 
            this.txtAraToplam.BackColor = System.Drawing.Color.White;
            this.txtAraToplam.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtAraToplam.Location = new System.Drawing.Point(4, 154);
            this.txtAraToplam.Name = "txtAraToplam";
            this.txtAraToplam.ReadOnly = true;
            this.txtAraToplam.Size = new System.Drawing.Size(71, 20);
            this.txtAraToplam.TabIndex = 4;
            this.txtAraToplam.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtGenelIskontoToplam
            // 
            this.txtGenelIskontoToplam.BackColor = System.Drawing.Color.White;
            this.txtGenelIskontoToplam.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtGenelIskontoToplam.Location = new System.Drawing.Point(171, 113);
            this.txtGenelIskontoToplam.Name = "txtGenelIskontoToplam";
            this.txtGenelIskontoToplam.ReadOnly = true;
            this.txtGenelIskontoToplam.Size = new System.Drawing.Size(54, 20);
            this.txtGenelIskontoToplam.TabIndex = 1;
            this.txtGenelIskontoToplam.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lvListeKalem
            // 
            this.lvListeKalem.Columns.Add(this.chStokKodu);
            this.lvListeKalem.Columns.Add(this.chStokAdi);
            this.lvListeKalem.Columns.Add(this.chMiktar);
            this.lvListeKalem.Columns.Add(this.chBirimKodu);
            this.lvListeKalem.Columns.Add(this.chFiyat);
            this.lvListeKalem.Columns.Add(this.chBirimFiyat);
            this.lvListeKalem.Columns.Add(this.chIskonto1);
            this.lvListeKalem.Columns.Add(this.chIskonto2);
            this.lvListeKalem.Columns.Add(this.chIskonto3);
            this.lvListeKalem.Columns.Add(this.chIskonto4);
            this.lvListeKalem.Columns.Add(this.chIskonto5);
            this.lvListeKalem.Columns.Add(this.chAraToplam);
            this.lvListeKalem.Columns.Add(this.chKdvToplam);
            this.lvListeKalem.Columns.Add(this.chGenelToplam);
            this.lvListeKalem.Columns.Add(this.chRenkAdi1);
            this.lvListeKalem.Columns.Add(this.chRenkMiktar1);
            this.lvListeKalem.Columns.Add(this.chRenkAdi2);
            this.lvListeKalem.Columns.Add(this.chRenkMiktar2);
            this.lvListeKalem.Columns.Add(this.chRenkAdi3);
            this.lvListeKalem.Columns.Add(this.chRenkMiktar3);
            this.lvListeKalem.Columns.Add(this.chRenkAdi4);
            this.lvListeKalem.Columns.Add(this.chRenkMiktar4);
            this.lvListeKalem.Columns.Add(this.chRenkAdi5);
            this.lvListeKalem.Columns.Add(this.chRenkMiktar5);
            this.lvListeKalem.Columns.Add(this.chRenkAdi6);
            this.lvListeKalem.Columns.Add(this.chRenkMiktar6);
            this.lvListeKalem.Columns.Add(this.chRenkAdi7);
            this.lvListeKalem.Columns.Add(this.chRenkMiktar7);
            this.lvListeKalem.Columns.Add(this.chRenkAdi8);
            this.lvListeKalem.Columns.Add(this.chRenkMiktar8);
            this.lvListeKalem.Columns.Add(this.chRenkAdi9);
            this.lvListeKalem.Columns.Add(this.chRenkMiktar9);
            this.lvListeKalem.Columns.Add(this.chRenkAdi10);
            this.lvListeKalem.Columns.Add(this.chRenkMilktar10);
            this.lvListeKalem.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.lvListeKalem.FullRowSelect = true;
            this.lvListeKalem.Location = new System.Drawing.Point(4, 4);
            this.lvListeKalem.Name = "lvListeKalem";
            this.lvListeKalem.Size = new System.Drawing.Size(223, 86);
            this.lvListeKalem.TabIndex = 0;
            this.lvListeKalem.View = System.Windows.Forms.View.Details;
            // 
            // chStokKodu
            // 
            this.chStokKodu.Text = "St Kod";
            this.chStokKodu.Width = 40;
            // 
            // chStokAdi
            // 
            this.chStokAdi.Text = "Stok Adı";
            this.chStokAdi.Width = 140;
            // 
            // chMiktar
            // 
            this.chMiktar.Text = "Miktar";
            this.chMiktar.Width = 40;
            // 
            // chBirimKodu
            // 
            this.chBirimKodu.Text = "Birim";
            this.chBirimKodu.Width = 50;
            // 
            // chFiyat
            // 
            this.chFiyat.Text = "Fiyat";
            this.chFiyat.Width = 60;
            // 
            // chBirimFiyat
            // 
            this.chBirimFiyat.Text = "Birim Fyt";
            this.chBirimFiyat.Width = 60;
            // 
            // chIskonto1
            // 
            this.chIskonto1.Text = "Isk 1";
            this.chIskonto1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chIskonto1.Width = 40;
            // 
            // chIskonto2
            // 
            this.chIskonto2.Text = "Isk 2";
            this.chIskonto2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chIskonto2.Width = 40;
            // 
            // chIskonto3
            // 
            this.chIskonto3.Text = "Isk 3";
            this.chIskonto3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chIskonto3.Width = 40;
            // 
            // chIskonto4
            // 
            this.chIskonto4.Text = "Isk 4";
            this.chIskonto4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chIskonto4.Width = 40;
            // 
            // chIskonto5
            // 
            this.chIskonto5.Text = "Isk 5";
            this.chIskonto5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chIskonto5.Width = 40;
            // 
            // chAraToplam
            // 
            this.chAraToplam.Text = "Ara Top.";
            this.chAraToplam.Width = 60;
            // 
            // chKdvToplam
            // 
            this.chKdvToplam.Text = "Kdv Top.";
            this.chKdvToplam.Width = 60;
            // 
            // chGenelToplam
            // 
            this.chGenelToplam.Text = "Genel Top.";
            this.chGenelToplam.Width = 70;
            // 
            // chRenkAdi1
            // 
            this.chRenkAdi1.Text = "R.1";
            this.chRenkAdi1.Width = 60;
            // 
            // chRenkMiktar1
            // 
            this.chRenkMiktar1.Text = "R.M.1";
            this.chRenkMiktar1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chRenkMiktar1.Width = 60;
            // 
            // chRenkAdi2
            // 
            this.chRenkAdi2.Text = "R.2";
            this.chRenkAdi2.Width = 60;
            // 
            // chRenkMiktar2
            // 
            this.chRenkMiktar2.Text = "R.M.2";
            this.chRenkMiktar2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chRenkMiktar2.Width = 60;
            // 
            // chRenkAdi3
            // 
            this.chRenkAdi3.Text = "R.3";
            this.chRenkAdi3.Width = 60;
            // 
            // chRenkMiktar3
            // 
            this.chRenkMiktar3.Text = "R.M.3";
            this.chRenkMiktar3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chRenkMiktar3.Width = 60;
            // 
            // chRenkAdi4
            // 
            this.chRenkAdi4.Text = "R.4";
            this.chRenkAdi4.Width = 60;
            // 
            // chRenkMiktar4
            // 
            this.chRenkMiktar4.Text = "R.M.4";
            this.chRenkMiktar4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chRenkMiktar4.Width = 60;
            // 
            // chRenkAdi5
            // 
            this.chRenkAdi5.Text = "R.4";
            this.chRenkAdi5.Width = 60;
            // 
            // chRenkMiktar5
            // 
            this.chRenkMiktar5.Text = "R.M.5";
            this.chRenkMiktar5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chRenkMiktar5.Width = 60;
            // 
            // chRenkAdi6
            // 
            this.chRenkAdi6.Text = "R.6";
            this.chRenkAdi6.Width = 60;
            // 
            // chRenkMiktar6
            // 
            this.chRenkMiktar6.Text = "R.M.6";
            this.chRenkMiktar6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chRenkMiktar6.Width = 60;
            // 
            // chRenkAdi7
            // 
            this.chRenkAdi7.Text = "R.7";
            this.chRenkAdi7.Width = 60;
            // 
            // chRenkMiktar7
            // 
            this.chRenkMiktar7.Text = "R.M.7";
            this.chRenkMiktar7.Width = 60;
            // 
            // chRenkAdi8
            // 
            this.chRenkAdi8.Text = "R.8";
            this.chRenkAdi8.Width = 60;
            // 
            // chRenkMiktar8
            // 
            this.chRenkMiktar8.Text = "R.M.8";
            this.chRenkMiktar8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chRenkMiktar8.Width = 60;
            // 
            // chRenkAdi9
            // 
            this.chRenkAdi9.Text = "R.9";
            this.chRenkAdi9.Width = 60;
            // 
            // chRenkMiktar9
            // 
            this.chRenkMiktar9.Text = "R.M.9";
            this.chRenkMiktar9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chRenkMiktar9.Width = 60;
            // 
            // chRenkAdi10
            // 
            this.chRenkAdi10.Text = "R.10";
            this.chRenkAdi10.Width = 60;
            // 
            // chRenkMilktar10
            // 
            this.chRenkMilktar10.Text = "R.M.10";
            this.chRenkMilktar10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chRenkMilktar10.Width = 60;
            // 
            // tpTahsilat
            // 
            this.tpTahsilat.BackColor = System.Drawing.Color.Yellow;
            this.tpTahsilat.Controls.Add(this.radioQSPRINTER);
            this.tpTahsilat.Controls.Add(this.txtTahsilatToplam);
            this.tpTahsilat.Controls.Add(this.radioButtonMZ320);
            this.tpTahsilat.Controls.Add(this.radioEPSONTMU295);
            this.tpTahsilat.Controls.Add(this.radioArgox);
            this.tpTahsilat.Controls.Add(this.radioPidion);
            this.tpTahsilat.Controls.Add(this.radioJolieMark);
            this.tpTahsilat.Controls.Add(this.btnTahsilatIptal);
            this.tpTahsilat.Controls.Add(this.cmbComPortTahsilat);
            this.tpTahsilat.Controls.Add(this.cmbYazdirmaTipiTahsilat);
            this.tpTahsilat.Controls.Add(this.btnYazdirTahsilat);
            this.tpTahsilat.Controls.Add(this.lvListeTahsilat);
            this.tpTahsilat.Controls.Add(this.panel2);
            this.tpTahsilat.Controls.Add(this.radioEpson);
            this.tpTahsilat.Controls.Add(this.radioAdp400);
            this.tpTahsilat.Controls.Add(this.radioWoosimTahsilat);
            this.tpTahsilat.Controls.Add(this.label5);
            this.tpTahsilat.Controls.Add(this.chkCiftNusha);
            this.tpTahsilat.Location = new System.Drawing.Point(4, 25);
            this.tpTahsilat.Name = "tpTahsilat";
            this.tpTahsilat.Size = new System.Drawing.Size(230, 232);
            this.tpTahsilat.Text = "Tahsilat";
            // 
            // radioQSPRINTER
            // 
            this.radioQSPRINTER.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.radioQSPRINTER.Location = new System.Drawing.Point(1, 168);
            this.radioQSPRINTER.Name = "radioQSPRINTER";
            this.radioQSPRINTER.Size = new System.Drawing.Size(71, 20);
            this.radioQSPRINTER.TabIndex = 68;
            this.radioQSPRINTER.TabStop = false;
            this.radioQSPRINTER.Text = "QS";
            // 
            // radioButtonMZ320
            // 
            this.radioButtonMZ320.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.radioButtonMZ320.Location = new System.Drawing.Point(154, 209);
            this.radioButtonMZ320.Name = "radioButtonMZ320";
            this.radioButtonMZ320.Size = new System.Drawing.Size(71, 20);
            this.radioButtonMZ320.TabIndex = 63;
            this.radioButtonMZ320.TabStop = false;
            this.radioButtonMZ320.Text = "MZ320";
            // 
            // radioEPSONTMU295
            // 
            this.radioEPSONTMU295.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.radioEPSONTMU295.Location = new System.Drawing.Point(102, 209);
            this.radioEPSONTMU295.Name = "radioEPSONTMU295";
            this.radioEPSONTMU295.Size = new System.Drawing.Size(49, 20);
            this.radioEPSONTMU295.TabIndex = 59;
            this.radioEPSONTMU295.TabStop = false;
            this.radioEPSONTMU295.Text = "295";
            // 
            // radioArgox
            // 
            this.radioArgox.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.radioArgox.Location = new System.Drawing.Point(47, 209);
            this.radioArgox.Name = "radioArgox";
            this.radioArgox.Size = new System.Drawing.Size(72, 20);
            this.radioArgox.TabIndex = 55;
            this.radioArgox.Text = "Argox";
            // 
            // radioPidion
            // 
            this.radioPidion.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.radioPidion.Location = new System.Drawing.Point(3, 209);
            this.radioPidion.Name = "radioPidion";
            this.radioPidion.Size = new System.Drawing.Size(72, 20);
            this.radioPidion.TabIndex = 50;
            this.radioPidion.Text = "Pidion";
            // 
            // radioJolieMark
            // 
            this.radioJolieMark.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.radioJolieMark.Location = new System.Drawing.Point(102, 187);
            this.radioJolieMark.Name = "radioJolieMark";
            this.radioJolieMark.Size = new System.Drawing.Size(46, 20);
            this.radioJolieMark.TabIndex = 49;
            this.radioJolieMark.Text = "JMark";
            // 
            // btnTahsilatIptal
            // 
            this.btnTahsilatIptal.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.btnTahsilatIptal.Location = new System.Drawing.Point(154, 174);
            this.btnTahsilatIptal.Name = "btnTahsilatIptal";
            this.btnTahsilatIptal.Size = new System.Drawing.Size(71, 18);
            this.btnTahsilatIptal.TabIndex = 45;
            this.btnTahsilatIptal.Text = "Evrak Sil";
            this.btnTahsilatIptal.Click += new System.EventHandler(this.btnTahsilatIptal_Click);
            // 
            // txtTahsilatToplam
            // 
            this.txtTahsilatToplam.BackColor = System.Drawing.Color.White;
            this.txtTahsilatToplam.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.txtTahsilatToplam.Location = new System.Drawing.Point(4, 119);
            this.txtTahsilatToplam.Name = "txtTahsilatToplam";
            this.txtTahsilatToplam.Size = new System.Drawing.Size(221, 27);
            this.txtTahsilatToplam.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmbComPortTahsilat
            // 
            this.cmbComPortTahsilat.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cmbComPortTahsilat.Location = new System.Drawing.Point(42, 150);
            this.cmbComPortTahsilat.Name = "cmbComPortTahsilat";
            this.cmbComPortTahsilat.Size = new System.Drawing.Size(109, 19);
            this.cmbComPortTahsilat.TabIndex = 40;
            // 
            // cmbYazdirmaTipiTahsilat
            // 
            this.cmbYazdirmaTipiTahsilat.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cmbYazdirmaTipiTahsilat.Items.Add("0");
            this.cmbYazdirmaTipiTahsilat.Items.Add("1");
            this.cmbYazdirmaTipiTahsilat.Items.Add("2");
            this.cmbYazdirmaTipiTahsilat.Items.Add("3");
            this.cmbYazdirmaTipiTahsilat.Items.Add("4");
            this.cmbYazdirmaTipiTahsilat.Location = new System.Drawing.Point(4, 150);
            this.cmbYazdirmaTipiTahsilat.Name = "cmbYazdirmaTipiTahsilat";
            this.cmbYazdirmaTipiTahsilat.Size = new System.Drawing.Size(36, 19);
            this.cmbYazdirmaTipiTahsilat.TabIndex = 39;
            // 
            // btnYazdirTahsilat
            // 
            this.btnYazdirTahsilat.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.btnYazdirTahsilat.Location = new System.Drawing.Point(154, 155);
            this.btnYazdirTahsilat.Name = "btnYazdirTahsilat";
            this.btnYazdirTahsilat.Size = new System.Drawing.Size(71, 18);
            this.btnYazdirTahsilat.TabIndex = 37;
            this.btnYazdirTahsilat.Text = "Yazdır";
            this.btnYazdirTahsilat.Click += new System.EventHandler(this.btnYazdirTahsilat_Click);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.label5.Location = new System.Drawing.Point(81, 98);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(144, 21);
            this.label5.Text = "Toplam Tahsilat ";
            // 
            // lvListeTahsilat
            // 
            this.lvListeTahsilat.Columns.Add(this.chTahsilatTipi);
            this.lvListeTahsilat.Columns.Add(this.chTutar);
            this.lvListeTahsilat.Columns.Add(this.chAlacakBorc);
            this.lvListeTahsilat.Columns.Add(this.chTarih);
            this.lvListeTahsilat.Columns.Add(this.chVadeTarihi);
            this.lvListeTahsilat.Columns.Add(this.chAciklama);
            this.lvListeTahsilat.Columns.Add(this.chCekNo);
            this.lvListeTahsilat.Columns.Add(this.chBanka);
            this.lvListeTahsilat.Columns.Add(this.chKasaKodu);
            this.lvListeTahsilat.Columns.Add(this.chPortFoyNo);
            this.lvListeTahsilat.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.lvListeTahsilat.FullRowSelect = true;
            this.lvListeTahsilat.Location = new System.Drawing.Point(4, 4);
            this.lvListeTahsilat.Name = "lvListeTahsilat";
            this.lvListeTahsilat.Size = new System.Drawing.Size(223, 90);
            this.lvListeTahsilat.TabIndex = 1;
            this.lvListeTahsilat.View = System.Windows.Forms.View.Details;
            // 
            // chTahsilatTipi
            // 
            this.chTahsilatTipi.Text = "Tahsilat Tipi";
            this.chTahsilatTipi.Width = 70;
            // 
            // chTutar
            // 
            this.chTutar.Text = "Tutar";
            this.chTutar.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chTutar.Width = 60;
            // 
            // chAlacakBorc
            // 
            this.chAlacakBorc.Text = "A/B";
            this.chAlacakBorc.Width = 30;
            // 
            // chTarih
            // 
            this.chTarih.Text = "İşlem Tarihi";
            this.chTarih.Width = 80;
            // 
            // chVadeTarihi
            // 
            this.chVadeTarihi.Text = "Vade Tarihi";
            this.chVadeTarihi.Width = 80;
            // 
            // chAciklama
            // 
            this.chAciklama.Text = "Açıklama";
            this.chAciklama.Width = 100;
            // 
            // chCekNo
            // 
            this.chCekNo.Text = "Çek Numarası";
            this.chCekNo.Width = 80;
            // 
            // chBanka
            // 
            this.chBanka.Text = "Banka";
            this.chBanka.Width = 70;
            // 
            // chKasaKodu
            // 
            this.chKasaKodu.Text = "Kasa Kodu";
            this.chKasaKodu.Width = 60;
            // 
            // chPortFoyNo
            // 
            this.chPortFoyNo.Text = "Port Foy No";
            this.chPortFoyNo.Width = 60;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Black;
            this.panel2.Location = new System.Drawing.Point(3, 122);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(223, 28);
            // 
            // radioEpson
            // 
            this.radioEpson.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.radioEpson.Location = new System.Drawing.Point(47, 187);
            this.radioEpson.Name = "radioEpson";
            this.radioEpson.Size = new System.Drawing.Size(49, 20);
            this.radioEpson.TabIndex = 42;
            this.radioEpson.TabStop = false;
            this.radioEpson.Text = "Epson";
            this.radioEpson.CheckedChanged += new System.EventHandler(this.rb80KolonTahsilat_CheckedChanged);
            // 
            // radioAdp400
            // 
            this.radioAdp400.Checked = true;
            this.radioAdp400.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.radioAdp400.Location = new System.Drawing.Point(3, 186);
            this.radioAdp400.Name = "radioAdp400";
            this.radioAdp400.Size = new System.Drawing.Size(72, 20);
            this.radioAdp400.TabIndex = 41;
            this.radioAdp400.Text = "Adp";
            // 
            // chkCiftNusha
            // 
            this.chkCiftNusha.Location = new System.Drawing.Point(2, 100);
            this.chkCiftNusha.Name = "chkCiftNusha";
            this.chkCiftNusha.Size = new System.Drawing.Size(90, 20);
            this.chkCiftNusha.TabIndex = 51;
            this.chkCiftNusha.Text = "2 Nüsha";
            // 
            // radioWoosimTahsilat
            // 
            this.radioWoosimTahsilat.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.radioWoosimTahsilat.Location = new System.Drawing.Point(154, 191);
            this.radioWoosimTahsilat.Name = "radioWoosimTahsilat";
            this.radioWoosimTahsilat.Size = new System.Drawing.Size(72, 20);
            this.radioWoosimTahsilat.TabIndex = 67;
            this.radioWoosimTahsilat.Text = "Woosim";
            // 
            // tpDepoTransfer
            // 
            this.tpDepoTransfer.BackColor = System.Drawing.Color.DarkKhaki;
            this.tpDepoTransfer.Controls.Add(this.btnImzaDat);
            this.tpDepoTransfer.Controls.Add(this.lblTarihDepoTransfer);
            this.tpDepoTransfer.Controls.Add(this.label13);
            this.tpDepoTransfer.Controls.Add(this.lblHedefDepo);
            this.tpDepoTransfer.Controls.Add(this.label12);
            this.tpDepoTransfer.Controls.Add(this.lblKaynakDepo);
            this.tpDepoTransfer.Controls.Add(this.label8);
            this.tpDepoTransfer.Controls.Add(this.txtEvrakSiraDepoTransfer);
            this.tpDepoTransfer.Controls.Add(this.txtEvrakSeriDepoTransfer);
            this.tpDepoTransfer.Controls.Add(this.label10);
            this.tpDepoTransfer.Controls.Add(this.btnYazdirRuloDepoTransfer);
            this.tpDepoTransfer.Controls.Add(this.cmbComPortDepoTransfer);
            this.tpDepoTransfer.Controls.Add(this.cmbYazdirmaTipiDepoTransfer);
            this.tpDepoTransfer.Controls.Add(this.cmbSablonDepoTransfer);
            this.tpDepoTransfer.Controls.Add(this.btnYazdirDepoTransfer);
            this.tpDepoTransfer.Controls.Add(this.label14);
            this.tpDepoTransfer.Controls.Add(this.label15);
            this.tpDepoTransfer.Controls.Add(this.label16);
            this.tpDepoTransfer.Controls.Add(this.txtGenelToplamDepoTransfer);
            this.tpDepoTransfer.Controls.Add(this.txtKdvToplamDepoTransfer);
            this.tpDepoTransfer.Controls.Add(this.txtAraToplamDepoTransfer);
            this.tpDepoTransfer.Controls.Add(this.lvListeDepoTransfer);
            this.tpDepoTransfer.Location = new System.Drawing.Point(4, 25);
            this.tpDepoTransfer.Name = "tpDepoTransfer";
            this.tpDepoTransfer.Size = new System.Drawing.Size(230, 232);
            this.tpDepoTransfer.Text = "Depo Transfer";
            // 
            // btnImzaDat
            // 
            this.btnImzaDat.Location = new System.Drawing.Point(96, 210);
            this.btnImzaDat.Name = "btnImzaDat";
            this.btnImzaDat.Size = new System.Drawing.Size(54, 20);
            this.btnImzaDat.TabIndex = 64;
            this.btnImzaDat.Text = "İmza";
            this.btnImzaDat.Click += new System.EventHandler(this.btnImzaDat_Click);
            // 
            // lblTarihDepoTransfer
            // 
            this.lblTarihDepoTransfer.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.lblTarihDepoTransfer.Location = new System.Drawing.Point(104, 56);
            this.lblTarihDepoTransfer.Name = "lblTarihDepoTransfer";
            this.lblTarihDepoTransfer.Size = new System.Drawing.Size(120, 12);
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.label13.Location = new System.Drawing.Point(3, 56);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(95, 12);
            this.label13.Text = "İşlem Tarihi :";
            // 
            // lblHedefDepo
            // 
            this.lblHedefDepo.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.lblHedefDepo.Location = new System.Drawing.Point(104, 39);
            this.lblHedefDepo.Name = "lblHedefDepo";
            this.lblHedefDepo.Size = new System.Drawing.Size(120, 12);
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.label12.Location = new System.Drawing.Point(3, 39);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(95, 12);
            this.label12.Text = "Hedef Depo :";
            // 
            // lblKaynakDepo
            // 
            this.lblKaynakDepo.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.lblKaynakDepo.Location = new System.Drawing.Point(104, 22);
            this.lblKaynakDepo.Name = "lblKaynakDepo";
            this.lblKaynakDepo.Size = new System.Drawing.Size(120, 12);
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.label8.Location = new System.Drawing.Point(3, 22);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(95, 12);
            this.label8.Text = "Kaynak Depo :";
            // 
            // txtEvrakSiraDepoTransfer
            // 
            this.txtEvrakSiraDepoTransfer.BackColor = System.Drawing.Color.White;
            this.txtEvrakSiraDepoTransfer.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtEvrakSiraDepoTransfer.Location = new System.Drawing.Point(157, 1);
            this.txtEvrakSiraDepoTransfer.Name = "txtEvrakSiraDepoTransfer";
            this.txtEvrakSiraDepoTransfer.ReadOnly = true;
            this.txtEvrakSiraDepoTransfer.Size = new System.Drawing.Size(54, 18);
            this.txtEvrakSiraDepoTransfer.TabIndex = 59;
            // 
            // txtEvrakSeriDepoTransfer
            // 
            this.txtEvrakSeriDepoTransfer.BackColor = System.Drawing.Color.White;
            this.txtEvrakSeriDepoTransfer.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtEvrakSeriDepoTransfer.Location = new System.Drawing.Point(104, 1);
            this.txtEvrakSeriDepoTransfer.Name = "txtEvrakSeriDepoTransfer";
            this.txtEvrakSeriDepoTransfer.ReadOnly = true;
            this.txtEvrakSeriDepoTransfer.Size = new System.Drawing.Size(47, 18);
            this.txtEvrakSeriDepoTransfer.TabIndex = 58;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.label10.Location = new System.Drawing.Point(3, 5);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(95, 12);
            this.label10.Text = "Evrak Seri / Sıra :";
            // 
            // btnYazdirRuloDepoTransfer
            // 
            this.btnYazdirRuloDepoTransfer.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.btnYazdirRuloDepoTransfer.Location = new System.Drawing.Point(153, 190);
            this.btnYazdirRuloDepoTransfer.Name = "btnYazdirRuloDepoTransfer";
            this.btnYazdirRuloDepoTransfer.Size = new System.Drawing.Size(71, 18);
            this.btnYazdirRuloDepoTransfer.TabIndex = 54;
            this.btnYazdirRuloDepoTransfer.Text = "Rulo Yaz.";
            this.btnYazdirRuloDepoTransfer.Click += new System.EventHandler(this.btnYazdirRuloDepoTransfer_Click);
            // 
            // cmbComPortDepoTransfer
            // 
            this.cmbComPortDepoTransfer.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cmbComPortDepoTransfer.Location = new System.Drawing.Point(41, 189);
            this.cmbComPortDepoTransfer.Name = "cmbComPortDepoTransfer";
            this.cmbComPortDepoTransfer.Size = new System.Drawing.Size(109, 19);
            this.cmbComPortDepoTransfer.TabIndex = 49;
            // 
            // cmbYazdirmaTipiDepoTransfer
            // 
            this.cmbYazdirmaTipiDepoTransfer.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cmbYazdirmaTipiDepoTransfer.Items.Add("0");
            this.cmbYazdirmaTipiDepoTransfer.Items.Add("1");
            this.cmbYazdirmaTipiDepoTransfer.Items.Add("2");
            this.cmbYazdirmaTipiDepoTransfer.Items.Add("3");
            this.cmbYazdirmaTipiDepoTransfer.Items.Add("4");
            this.cmbYazdirmaTipiDepoTransfer.Location = new System.Drawing.Point(3, 189);
            this.cmbYazdirmaTipiDepoTransfer.Name = "cmbYazdirmaTipiDepoTransfer";
            this.cmbYazdirmaTipiDepoTransfer.Size = new System.Drawing.Size(36, 19);
            this.cmbYazdirmaTipiDepoTransfer.TabIndex = 48;
            // 
            // cmbSablonDepoTransfer
            // 
            this.cmbSablonDepoTransfer.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cmbSablonDepoTransfer.Location = new System.Drawing.Point(3, 210);
            this.cmbSablonDepoTransfer.Name = "cmbSablonDepoTransfer";
            this.cmbSablonDepoTransfer.Size = new System.Drawing.Size(87, 19);
            this.cmbSablonDepoTransfer.TabIndex = 47;
            this.cmbSablonDepoTransfer.SelectedIndexChanged += new System.EventHandler(this.cmbSablonDepoTransfer_SelectedIndexChanged);
            // 
            // btnYazdirDepoTransfer
            // 
            this.btnYazdirDepoTransfer.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.btnYazdirDepoTransfer.Location = new System.Drawing.Point(153, 212);
            this.btnYazdirDepoTransfer.Name = "btnYazdirDepoTransfer";
            this.btnYazdirDepoTransfer.Size = new System.Drawing.Size(71, 17);
            this.btnYazdirDepoTransfer.TabIndex = 46;
            this.btnYazdirDepoTransfer.Text = "Yazdır";
            this.btnYazdirDepoTransfer.Click += new System.EventHandler(this.btnYazdirDepoTransfer_Click);
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.label14.Location = new System.Drawing.Point(153, 149);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(74, 12);
            this.label14.Text = "Genel Toplam";
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.label15.Location = new System.Drawing.Point(81, 149);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(65, 12);
            this.label15.Text = "Kdv Toplam";
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.label16.Location = new System.Drawing.Point(5, 148);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(65, 12);
            this.label16.Text = "Ara Toplam";
            // 
            // txtGenelToplamDepoTransfer
            // 
            this.txtGenelToplamDepoTransfer.BackColor = System.Drawing.Color.White;
            this.txtGenelToplamDepoTransfer.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtGenelToplamDepoTransfer.Location = new System.Drawing.Point(153, 165);
            this.txtGenelToplamDepoTransfer.Name = "txtGenelToplamDepoTransfer";
            this.txtGenelToplamDepoTransfer.ReadOnly = true;
            this.txtGenelToplamDepoTransfer.Size = new System.Drawing.Size(71, 20);
            this.txtGenelToplamDepoTransfer.TabIndex = 44;
            this.txtGenelToplamDepoTransfer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtKdvToplamDepoTransfer
            // 
            this.txtKdvToplamDepoTransfer.BackColor = System.Drawing.Color.White;
            this.txtKdvToplamDepoTransfer.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtKdvToplamDepoTransfer.Location = new System.Drawing.Point(79, 165);
            this.txtKdvToplamDepoTransfer.Name = "txtKdvToplamDepoTransfer";
            this.txtKdvToplamDepoTransfer.ReadOnly = true;
            this.txtKdvToplamDepoTransfer.Size = new System.Drawing.Size(71, 20);
            this.txtKdvToplamDepoTransfer.TabIndex = 43;
            this.txtKdvToplamDepoTransfer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtAraToplamDepoTransfer
            // 
            this.txtAraToplamDepoTransfer.BackColor = System.Drawing.Color.White;
            this.txtAraToplamDepoTransfer.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtAraToplamDepoTransfer.Location = new System.Drawing.Point(3, 165);
            this.txtAraToplamDepoTransfer.Name = "txtAraToplamDepoTransfer";
            this.txtAraToplamDepoTransfer.ReadOnly = true;
            this.txtAraToplamDepoTransfer.Size = new System.Drawing.Size(71, 20);
            this.txtAraToplamDepoTransfer.TabIndex = 42;
            this.txtAraToplamDepoTransfer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lvListeDepoTransfer
            // 
            this.lvListeDepoTransfer.Columns.Add(this.columnHeader1);
            this.lvListeDepoTransfer.Columns.Add(this.columnHeader2);
            this.lvListeDepoTransfer.Columns.Add(this.columnHeader3);
            this.lvListeDepoTransfer.Columns.Add(this.columnHeader4);
            this.lvListeDepoTransfer.Columns.Add(this.columnHeader5);
            this.lvListeDepoTransfer.Columns.Add(this.columnHeader6);
            this.lvListeDepoTransfer.Columns.Add(this.columnHeader7);
            this.lvListeDepoTransfer.Columns.Add(this.columnHeader8);
            this.lvListeDepoTransfer.Columns.Add(this.columnHeader9);
            this.lvListeDepoTransfer.Columns.Add(this.columnHeader10);
            this.lvListeDepoTransfer.Columns.Add(this.columnHeader11);
            this.lvListeDepoTransfer.Columns.Add(this.columnHeader12);
            this.lvListeDepoTransfer.Columns.Add(this.columnHeader13);
            this.lvListeDepoTransfer.Columns.Add(this.columnHeader14);
            this.lvListeDepoTransfer.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.lvListeDepoTransfer.FullRowSelect = true;
            this.lvListeDepoTransfer.Location = new System.Drawing.Point(3, 73);
            this.lvListeDepoTransfer.Name = "lvListeDepoTransfer";
            this.lvListeDepoTransfer.Size = new System.Drawing.Size(223, 73);
            this.lvListeDepoTransfer.TabIndex = 41;
            this.lvListeDepoTransfer.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "St Kod";
            this.columnHeader1.Width = 40;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Stok Adı";
            this.columnHeader2.Width = 140;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Miktar";
            this.columnHeader3.Width = 40;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Birim";
            this.columnHeader4.Width = 50;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Fiyat";
            this.columnHeader5.Width = 60;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Birim Fyt";
            this.columnHeader6.Width = 60;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Isk 1";
            this.columnHeader7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader7.Width = 40;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Isk 2";
            this.columnHeader8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader8.Width = 40;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Isk 3";
            this.columnHeader9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader9.Width = 40;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Isk 4";
            this.columnHeader10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader10.Width = 40;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Isk 5";
            this.columnHeader11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader11.Width = 40;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "Ara Top.";
            this.columnHeader12.Width = 60;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "Kdv Top.";
            this.columnHeader13.Width = 60;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "Genel Top.";
            this.columnHeader14.Width = 70;
            // 
            // frmEvrakIncele
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(238, 261);
            this.Controls.Add(this.tcAna);
            this.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.Name = "frmEvrakIncele";
            this.Text = "EVRAK INCELEME";
            this.Load += new System.EventHandler(this.frmEvrakIncele_Load);
            this.tcAna.ResumeLayout(false);
            this.tpUst.ResumeLayout(false);
            this.tpSatSip.ResumeLayout(false);
            this.tpTahsilat.ResumeLayout(false);
            this.tpDepoTransfer.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
