using System.ComponentModel;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;

namespace TorbeLix
{
    public partial class frmEvrakIncele : System.Windows.Forms.Form
    {
        /// <summary>
        /// Container for designer-created components. Everything added to it is disposed together
        /// in Dispose below.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tcAna;
        private System.Windows.Forms.TabPage tpUst;
        private System.Windows.Forms.TabPage tpSatSip;
        private System.Windows.Forms.ListView lvListeKalem;
        private System.Windows.Forms.ColumnHeader chStokKodu;
        private System.Windows.Forms.ColumnHeader chStokAdi;
        private System.Windows.Forms.ColumnHeader chMiktar;
        private System.Windows.Forms.ColumnHeader chBirimKodu;
        private System.Windows.Forms.ColumnHeader chFiyat;
        private System.Windows.Forms.ColumnHeader chBirimFiyat;
        private System.Windows.Forms.ColumnHeader chAraToplam;
        private System.Windows.Forms.ColumnHeader chKdvToplam;
        private System.Windows.Forms.ColumnHeader chGenelToplam;
        private txtFloatTextBox txtGenelIskontoToplam;
        private txtFloatTextBox txtGenelToplam;
        private txtFloatTextBox txtKdvToplam;
        private txtFloatTextBox txtAraToplam;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label7;
        private txtFloatTextBox txtSatirIskontoToplam;
        private System.Windows.Forms.Button btnYazdir;
        private System.Windows.Forms.Label lblUstKoduText;
        private System.Windows.Forms.TextBox txtEvrakSira;
        private System.Windows.Forms.TextBox txtEvrakSeri;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblMusteriUnvan;
        private System.Windows.Forms.Label lblUstKodu;
        private System.Windows.Forms.Label lblAdres;
        private System.Windows.Forms.Label lblNormalIade;
        private System.Windows.Forms.Label lblNormalIadeText;
        private System.Windows.Forms.Label lblAlisSatisTipi;
        private System.Windows.Forms.Label lblAlisSatisTipiText;
        private System.Windows.Forms.Label lblEvrakTipi;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lblBakiye;
        private System.Windows.Forms.Label lblBakiyeText;
        private System.Windows.Forms.ColumnHeader chIskonto1;
        private System.Windows.Forms.ColumnHeader chIskonto2;
        private System.Windows.Forms.ColumnHeader chIskonto3;
        private System.Windows.Forms.ColumnHeader chIskonto4;
        private System.Windows.Forms.ColumnHeader chIskonto5;
        private txtFloatTextBox txtGenelIskontoYuzde1;
        private txtFloatTextBox txtGenelIskontoYuzde2;
        private txtFloatTextBox txtGenelIskontoYuzde3;
        private System.Windows.Forms.ComboBox cmbComPort;
        private System.Windows.Forms.ComboBox cmbYazdirmaTipi;
        private System.Windows.Forms.ComboBox cmbSablon;
        private System.Windows.Forms.TabPage tpTahsilat;
        private System.Windows.Forms.TabPage tpDepoTransfer;
        private System.Windows.Forms.ComboBox cmbComPortTahsilat;
        private System.Windows.Forms.ComboBox cmbYazdirmaTipiTahsilat;
        private System.Windows.Forms.Button btnYazdirTahsilat;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ListView lvListeTahsilat;
        private System.Windows.Forms.ColumnHeader chTahsilatTipi;
        private System.Windows.Forms.ColumnHeader chTutar;
        private System.Windows.Forms.ColumnHeader chAlacakBorc;
        private System.Windows.Forms.ColumnHeader chVadeTarihi;
        private System.Windows.Forms.ColumnHeader chAciklama;
        private System.Windows.Forms.RadioButton radioEpson;
        private System.Windows.Forms.RadioButton radioAdp400;
        private System.Windows.Forms.ColumnHeader chTarih;
        private System.Windows.Forms.ColumnHeader chBanka;
        private System.Windows.Forms.ColumnHeader chCekNo;
        private System.Windows.Forms.ColumnHeader chKasaKodu;
        /// <summary>
        /// Declared as a Label despite its prefix, so it displays text and accepts no input.
        /// </summary>
        private System.Windows.Forms.Label txtTahsilatToplam;
        private System.Windows.Forms.Panel panel2;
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
        private System.Windows.Forms.Button btnYazdirRuloDepoTransfer;
        private System.Windows.Forms.TextBox txtEvrakSiraDepoTransfer;
        private System.Windows.Forms.TextBox txtEvrakSeriDepoTransfer;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblHedefDepo;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblKaynakDepo;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblTarihDepoTransfer;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button btnSiparisIptal;
        private System.Windows.Forms.Button btnTahsilatIptal;
        private System.Windows.Forms.ColumnHeader chPortFoyNo;
        private System.Windows.Forms.Button btnImza;
        private System.Windows.Forms.Button btnImzaDat;
        private System.Windows.Forms.Button btnKapat;
        private System.Windows.Forms.RadioButton radioPidion;
        private System.Windows.Forms.RadioButton radioJolieMark;
        private System.Windows.Forms.CheckBox chkCiftNusha;
        private System.Windows.Forms.RadioButton radioArgox;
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
        private System.Windows.Forms.Button btnAktarilmadiYap;
        private System.Windows.Forms.RadioButton radioEPSONTMU295;
        private System.Windows.Forms.Button btnFisYazdir;
        private System.Windows.Forms.RadioButton radioButtonMZ320;
        private System.Windows.Forms.RadioButton radioWoosimTahsilat;
        private System.Windows.Forms.RadioButton radioQSPRINTER;

        /// <summary>
        /// These fields are static, so one set of values is shared by every instance of this form
        /// and outlives any closed form. Code opening a new document has to overwrite each one, or
        /// values left from the previous document stay in effect. Each string starts as empty
        /// rather than null.
        /// </summary>
        public static string tabloMaster   = "";
        public static string tabloDetay    = "";
        public static string evrakSeri     = "";
        public static string evrakSira     = "";
        public static string evrakTipi     = "";
        public static string alisSatisTipi = "";
        public static string normalIade    = "";
        public static string musteriKodu   = "";
        public static string resmiGayriResmi = "";
        /// <summary>
        /// Both flags start false and nothing here resets them, so a true value set for one
        /// document carries over to the next until it is assigned again.
        /// </summary>
        public static bool stoklariBirlestir;
        public static bool imzaAtildimi;
        /// <summary>
        /// These limits are mutable statics, not constants. A change made anywhere lasts for the
        /// rest of the process and affects every later use of this form.
        /// </summary>
        public static int maxSatir = 66;
        public static int maxStun = 40;
        public static int maxKacKalem = 5;
        public static int uzunKarakterSayisi = 117;
        public static int kisaKarakterSayisi = 53;
        public static int ilkSayfaBoslugu = 19;
        public static int faturaKacKalemGruplu = 18;

        /// <summary>
        /// Allocated once with 10 rows of 3 columns, and every cell stays null until it is
        /// assigned. Being static, the table is shared by all instances.
        /// </summary>
        private static string[,] sayilar = new string[10, 3];
        /// <summary>
        /// Index 0 is empty and every other entry begins with a space, so an entry can be appended
        /// straight after a word. Only indexes 0 to 3 exist, and an index of 4 or more throws
        /// IndexOutOfRangeException.
        /// </summary>
        private static string[] basamaklar = new string[] { "", " Bin", " Milyon", " Milyar" };

        /// <summary>
        /// Managed children are released only on an explicit Dispose, not from the finalizer,
        /// because by then they may already have been finalized.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null unless it has been assigned, so it is checked before use.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            // Called on both paths, so the base form always gets to release its own resources.
            base.Dispose(disposing);
        }
    }
}
