using System.Windows.Forms;
using System.Data.Sql;
using System.Data.SqlServerCe;
using Bluebird.MobileManagement;
using System.Net.Sockets;
using Bluebird.Communication.EDC;
using BluetoothLibNet;
using System.Media;


namespace TorbeLix
{
	public partial class frmDat : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set to true once the document has been closed; starts false, so a freshly opened form
		/// always begins with an open document.
		/// </summary>
		public bool evrakKapatildi = false;
		public bool aracYukleniyormu = false;
		public bool stoklariBirlestir = false;
		public bool kiloBarkodumu = false;
		public bool aracStogaEklendimi = false;
		/// <summary>
		/// These layout limits start at zero and are only meaningful after they have been assigned;
		/// any arithmetic that divides by them or loops up to them does nothing useful before then.
		/// </summary>
		int maxSatir;
		int maxStun;
		int maxKacKalem;
		int uzunKarakterSayisi;
		int kisaKarakterSayisi;
		int ilkSayfaBoslugu;
		/// <summary>
		/// Starts as an empty name rather than null, so string operations on it do not throw before
		/// a template is chosen.
		/// </summary>
		string evrakSablonAdi = "";
		/// <summary>
		/// Static, so the value is shared by every instance of this form and outlives any single
		/// one; a new screen sees whatever type the last screen left here unless it assigns its
		/// own.
		/// </summary>
		public static string gelenEvrakTipi = "";
		public bool evrakSiliniyormu = false;
		private System.Windows.Forms.Button btnMevcutStoklariBosalt;

		private System.ComponentModel.IContainer components;

		#region Windows Form Designer generated code

		/// <summary>
		/// Releases the designer container's components only on an explicit dispose, not from the
		/// finalizer path, then always lets the base form release the window handle.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The container is only created when the designer adds components that need it, so
				// it can be null here.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Runs whether or not disposing is true, so the base form still cleans up its own
			// resources during finalization.
			base.Dispose( disposing );
		}
		#endregion
		private System.Windows.Forms.TabControl tcAna;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtEvrakSeri;
		private System.Windows.Forms.TextBox txtEvrakSira;
		/// <summary>
		/// The target depot label and its code and name combos sit beside the source depot ones so
		/// that both sides of a transfer can be chosen.
		/// </summary>
		private System.Windows.Forms.Label lblHedefDepo;
		private System.Windows.Forms.ComboBox cmbAltDepoKodu;
		private System.Windows.Forms.ComboBox cmbAltDepoAdi;
		private System.Windows.Forms.Label lblKaynakDepo;
		private System.Windows.Forms.ComboBox cmbUstDepoKodu;
		private System.Windows.Forms.ComboBox cmbUstDepoAdi;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.DateTimePicker dtpTarih;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label label45;
		private System.Windows.Forms.TextBox txtKalemStokKodu;
		private System.Windows.Forms.ComboBox cmbBirim;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox txtBarkod;
		private System.Windows.Forms.Label lblKalemStokAdi;
		/// <summary>
		/// A custom text box used for the quantity instead of the standard TextBox.
		/// </summary>
		private txtFloatTextBox txtMiktar;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button btnBarkod;
		private System.Windows.Forms.Button btnEkle;
		private System.Windows.Forms.CheckBox cbSeriOkuma;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.ListView lvListeKalem;
		private System.Windows.Forms.ColumnHeader columnHeader9;
		private System.Windows.Forms.ColumnHeader columnHeader10;
		private System.Windows.Forms.ColumnHeader columnHeader11;
		private System.Windows.Forms.ColumnHeader columnHeader12;
		private System.Windows.Forms.ColumnHeader columnHeader17;
		private System.Windows.Forms.ColumnHeader columnHeader18;
		private System.Windows.Forms.ColumnHeader columnHeader29;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.ListView lvListeStok;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader28;
		private System.Windows.Forms.Button btnStokKodu;
		private System.Windows.Forms.Button btnStokAdi;
		private System.Windows.Forms.TextBox txtStokKodu;
		private System.Windows.Forms.TextBox txtStokAdi;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.ListView lvListeKalemUzun;
		private System.Windows.Forms.ColumnHeader columnHeader45;
		private System.Windows.Forms.ColumnHeader columnHeader46;
		private System.Windows.Forms.ColumnHeader columnHeader47;
		private System.Windows.Forms.ComboBox cmbYazdirmaTipi;
		private System.Windows.Forms.Button btnEvrakSil;
		private System.Windows.Forms.ComboBox cmbComPort;
		private System.Windows.Forms.ComboBox cmbSablon;
		private System.Windows.Forms.Button btnToplamGonder;
		private System.Windows.Forms.Button btnToplamKapat;
		private System.Windows.Forms.Button btnToplamYazdir;
		private System.Windows.Forms.Button btnToplamKaydet;
		/// <summary>
		/// The Windows CE soft input panel, shown and hidden so the on-screen keyboard does not
		/// cover the fields while typing on the handheld.
		/// </summary>
		private Microsoft.WindowsCE.Forms.InputPanel klavye;
		private System.Windows.Forms.ColumnHeader columnHeader13;
		private System.Windows.Forms.ColumnHeader columnHeader14;
		private System.Windows.Forms.ContextMenu cmUrunSil;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.Button btnSil;
		private System.Windows.Forms.CheckBox chkFaturaGruplu;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.CheckBox chkBaglantiDurumu;
		private System.Windows.Forms.Button btnRuloYazdir;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbOzelKodKodu;
        private System.Windows.Forms.ComboBox cmbOzelKod;
        private System.Windows.Forms.TabPage tabPage5;
		private System.Windows.Forms.Button btnSeciliSeriyiSiliniz;
		private System.Windows.Forms.Label lblSeriMesaj;
		private System.Windows.Forms.TextBox txtSeriNo;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.ListView lvListeSeri;
		private System.Windows.Forms.ColumnHeader columnHeader38;
		private System.Windows.Forms.ColumnHeader columnHeader39;
		private System.Windows.Forms.ColumnHeader columnHeader40;
		private System.Windows.Forms.ColumnHeader columnHeader41;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.Button btnSanalKlavye;
		private System.Windows.Forms.Button button6;
		private System.Windows.Forms.Button button5;
		private System.Windows.Forms.Button button4;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button btnImza;
		/// <summary>
		/// These three radio buttons pick the document kind: transfer between depots, consumption
		/// entry or consumption exit. Only one of them can be checked at a time.
		/// </summary>
		private System.Windows.Forms.RadioButton radioDat;
		private System.Windows.Forms.RadioButton radioSarfGirisi;
		private System.Windows.Forms.RadioButton radioSarfCikisi;
		private System.Windows.Forms.Label lblUrunSayisi;
		private System.Windows.Forms.TabPage tabPage6;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.ColumnHeader columnHeader8;
		private System.Windows.Forms.ColumnHeader columnHeader15;
		private System.Windows.Forms.Button btnTemizle;
		private System.Windows.Forms.ListBox listeHizli;
		private System.Windows.Forms.TextBox txtBarkodHizli;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox chkEksilt;
		private System.Windows.Forms.Button btnHizlidanSil;
		private System.Windows.Forms.Button btnHizlidanEvrakOlustur;
		private System.Windows.Forms.TextBox txtDepoBarkod2;
		private System.Windows.Forms.TextBox txtDepoBarkod1;
		private System.Windows.Forms.CheckBox chkAnaBirim;
		private System.Windows.Forms.CheckBox chkSilinsin;
		private System.Windows.Forms.Label lblOkutulanEtiket;
		private System.Windows.Forms.RadioButton radioUzunKoli;
		private System.Windows.Forms.RadioButton radioTabak;
	}
}
