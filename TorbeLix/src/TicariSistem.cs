/*
 * Holds process-wide state in static properties: currency rates in dovizKurlari, and session and
 * database settings in TicariSistem. Creating an instance of either class resets its statics, so
 * any later construction wipes values that other code has set.
 */
#region.Using.
using System.Data.SqlClient;
#endregion.

namespace TorbeLix
{
	internal class dovizKurlari
	{
		public static float TL
		{
			get;
			set;
		}
		public static float USD
		{
			get;
			set;
		}
		public static float EUR
		{
			get;
			set;
		}
		public static float GBP
		{
			get;
			set;
		}

		/// <summary>
		/// Sets all four rates to 1, so every currency converts one-to-one until a real rate is
		/// assigned.
		/// </summary>
		public dovizKurlari()
		{
			TL = (float)1.000000;
			USD = (float)1.000000;
			EUR = (float)1.000000;
			GBP = (float)1.000000;
		}

	}
	internal class TicariSistem
	{
		/// <summary>
		/// Every new instance clears the shared session settings and sets adi back to "NORVELIA".
		/// </summary>
		public TicariSistem()
		{
			TicariSistem.adi = "NORVELIA";
			TicariSistem.sirketAdi = "";
			TicariSistem.kullaniciAdi = "";
			TicariSistem.sifre = "";
			TicariSistem.db = "";
			TicariSistem.sirketDonemi = "";
			TicariSistem.calismaDonemi = "";
			TicariSistem.connString = "";
			TicariSistem.sunucu = "";
		}
		
		public static string adi
		{
			set;
			get;
		}
		public static string sirketAdi
		{
			set;
			get;
		}
		public static string db
		{
			set;
			get;
		}
		public static string sirketDonemi
		{
			set;
			get;
		}
		public static string calismaDonemi
		{
			set;
			get;
		}
		public static string kullaniciAdi
		{
			set;
			get;
		}
		public static string sifre
		{
			set;
			get;
		}
		public static string sunucu
		{
			get;
			set;
		}
		/// <summary>
		/// Nothing here builds this from sunucu, db, kullaniciAdi or sifre. Assign it after any
		/// TicariSistem construction, which clears it.
		/// </summary>
		public static string connString
		{
			get;
			set;
		}
	}
}
