/*
 * Declares the Windows Forms form frmDat, holding public flags, layout counters and a template
 * name, with a constructor that builds its controls and a Dispose override that releases its
 * component container.
 */
using System.Windows.Forms;
using System.Data.Sql;
using System.Data.SqlServerCe;
using System.Net.Sockets;
using System.Media;


namespace TorbeLix
{
	public partial class frmDat : System.Windows.Forms.Form
	{
		public bool evrakKapatildi = false;
		public bool aracYukleniyormu = false;
		public bool stoklariBirlestir = false;
		public bool kiloBarkodumu = false;
		public bool aracStogaEklendimi = false;
		int maxSatir;
		int maxStun;
		int maxKacKalem;
		int uzunKarakterSayisi;
		int kisaKarakterSayisi;
		int ilkSayfaBoslugu;
		string evrakSablonAdi = "";
		/// <summary>
		/// Static, so one value is shared by every frmDat instance.
		/// </summary>
		public static string gelenEvrakTipi = "";
		public bool evrakSiliniyormu = false;

		public frmDat()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code

		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit dispose; the base call below
			// runs in both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
	}
}
