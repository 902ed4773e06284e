/*
 * Fills the document-inspection form from the company database, lists and loads print templates
 * from a second database, and sends the document or a collection receipt to the printer. Every
 * query is keyed on the same static fields of frmEvrakIncele (series, sequence, purchase/sale
 * type, document type, normal/return flag, customer code, master and detail table names), so those
 * must be set before any method here runs. sablonBilgisiYukle stores the chosen template's layout
 * in static fields that btnYazdir_Click later passes to clsYazdir. The remaining static helpers
 * turn a digit string into words, replace Turkish letters with ASCII ones, and build padding and
 * asterisk strings.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

using System.Data.SqlServerCe;
using _String = System.String;
namespace TorbeLix
{
	public partial class frmEvrakIncele : Form
	{
		/// <summary>
		/// Replaces a null value with an empty string so AddWithValue always gets a concrete
		/// string; every parameter in this file is therefore sent as text, whatever the column
		/// type.
		/// </summary>
		private static void parametreEkle(SqlCeCommand komut, string ad, string deger) {
			komut.Parameters.AddWithValue(ad, deger ?? "");
		}
		/// <summary>
		/// Runs two queries on one connection object: detail lines into lvListeKalem, then the
		/// master row into the total text boxes. Any database error is swallowed by the catch
		/// blocks, which only close the connection, so the list can be left partly filled and the
		/// totals unchanged.
		/// </summary>
		private void evrakBilgileriniDoldur() {
			this.lvListeKalem.Items.Clear();
			SqlCeConnection sqlConnSirket = new SqlCeConnection(frmGiris.ceConnStringSirket);

			try {
				sqlConnSirket.Open();
				// The join with MUSTERI only adds RESMI, which is checked per line below; table
				// names are concatenated, while all filter values go through parameters.
				string commandStringDetay = "SELECT SH.*,M.RESMI FROM " + frmEvrakIncele.tabloDetay + " SH," + "MUSTERI M WHERE M.MUSTERIKODU=SH.MUSTERIKODU AND SH.EVRAKSERI=@evrakSeri AND SH.EVRAKSIRA=@evrakSira AND SH.TIPI=@tipi AND SH.EVRAKTIPI=@evrakTipi AND SH.NORMALIADE=@normalIade AND SH.MUSTERIKODU=@musteriKodu";
				SqlCeCommand sqlCommandDetay = new SqlCeCommand(commandStringDetay, sqlConnSirket);
				parametreEkle(sqlCommandDetay, "@evrakSeri", frmEvrakIncele.evrakSeri);
				parametreEkle(sqlCommandDetay, "@evrakSira", frmEvrakIncele.evrakSira);
				parametreEkle(sqlCommandDetay, "@tipi", frmEvrakIncele.alisSatisTipi);
				parametreEkle(sqlCommandDetay, "@evrakTipi", frmEvrakIncele.evrakTipi);
				parametreEkle(sqlCommandDetay, "@normalIade", frmEvrakIncele.normalIade);
				parametreEkle(sqlCommandDetay, "@musteriKodu", frmEvrakIncele.musteriKodu);
				SqlCeDataReader sqlDataReaderDetay = sqlCommandDetay.ExecuteReader();
				while (sqlDataReaderDetay.Read()) {
					ListViewItem listele = new ListViewItem();

					// The order of these sub-items sets the list view's column layout (stock code,
					// name, quantity, unit, prices, four line discounts plus ISKONTOM, totals,
					// then ten colour name/quantity pairs); adding or removing one shifts every
					// later column.
					listele.Text = sqlDataReaderDetay["STOKKODU"].ToString();
					listele.SubItems.Add(TorbeLix.clsEvrakTek.stokKartindanBul(sqlDataReaderDetay["STOKKODU"].ToString(), "STOKADI"));
					listele.SubItems.Add(sqlDataReaderDetay["MIKTAR"].ToString());
					listele.SubItems.Add(sqlDataReaderDetay["BIRIMKODU"].ToString());
					listele.SubItems.Add(sqlDataReaderDetay["FIYAT"].ToString());
					listele.SubItems.Add(sqlDataReaderDetay["BIRIMFIYAT"].ToString());
					listele.SubItems.Add(sqlDataReaderDetay["ISKONTO1"].ToString());
					listele.SubItems.Add(sqlDataReaderDetay["ISKONTO2"].ToString());
					listele.SubItems.Add(sqlDataReaderDetay["ISKONTO3"].ToString());
					listele.SubItems.Add(sqlDataReaderDetay["ISKONTO4"].ToString());
					listele.SubItems.Add(sqlDataReaderDetay["ISKONTOM"].ToString());
					listele.SubItems.Add(sqlDataReaderDetay["ARATOPLAM"].ToString());
					listele.SubItems.Add(sqlDataReaderDetay["KDVTOPLAMI"].ToString());
					listele.SubItems.Add(sqlDataReaderDetay["GENELTOPLAM"].ToString());
					listele.SubItems.Add(sqlDataReaderDetay["RENKADI1"].ToString());
					listele.SubItems.Add(sqlDataReaderDetay["RENKMIKTAR1"].ToString());
					listele.SubItems.Add(sqlDataReaderDetay["RENKADI2"].ToString());
					listele.SubItems.Add(sqlDataReaderDetay["RENKMIKTAR2"].ToString());
					listele.SubItems.Add(sqlDataReaderDetay["RENKADI3"].ToString());
					listele.SubItems.Add(sqlDataReaderDetay["RENKMIKTAR3"].ToString());
					listele.SubItems.Add(sqlDataReaderDetay["RENKADI4"].ToString());
					listele.SubItems.Add(sqlDataReaderDetay["RENKMIKTAR4"].ToString());
					listele.SubItems.Add(sqlDataReaderDetay["RENKADI5"].ToString());
					listele.SubItems.Add(sqlDataReaderDetay["RENKMIKTAR5"].ToString());
					listele.SubItems.Add(sqlDataReaderDetay["RENKADI6"].ToString());
					listele.SubItems.Add(sqlDataReaderDetay["RENKMIKTAR6"].ToString());
					listele.SubItems.Add(sqlDataReaderDetay["RENKADI7"].ToString());
					listele.SubItems.Add(sqlDataReaderDetay["RENKMIKTAR7"].ToString());
					listele.SubItems.Add(sqlDataReaderDetay["RENKADI8"].ToString());
					listele.SubItems.Add(sqlDataReaderDetay["RENKMIKTAR8"].ToString());
					listele.SubItems.Add(sqlDataReaderDetay["RENKADI9"].ToString());
					listele.SubItems.Add(sqlDataReaderDetay["RENKMIKTAR9"].ToString());
					listele.SubItems.Add(sqlDataReaderDetay["RENKADI10"].ToString());
					listele.SubItems.Add(sqlDataReaderDetay["RENKMIKTAR10"].ToString());
					this.lvListeKalem.Items.Add(listele);

					// Once any line's customer row has RESMI "0", the static flag is set and the
					// tab turns red; nothing here sets it back, so the flag carries over to later
					// calls.
					if (sqlDataReaderDetay["RESMI"].ToString() == "0") {
						frmEvrakIncele.resmiGayriResmi = "0";
						this.tpSatSip.BackColor = Color.Red;
					}
				}
				sqlDataReaderDetay.Close();
				sqlConnSirket.Close();
			}
			catch {
				sqlConnSirket.Close();
			}
			// The grouped line count is stored between the two queries because btnYazdir_Click
			// passes it to clsYazdir.
			faturaKacKalemGruplu = TorbeLix.clsEvrakTek.evrakKalemSayisiGruplu(frmEvrakIncele.tabloDetay, frmEvrakIncele.evrakSeri, frmEvrakIncele.evrakSira, frmEvrakIncele.evrakTipi, frmEvrakIncele.alisSatisTipi, frmEvrakIncele.normalIade);
			// Reuses the connection closed above; the second try block opens it again.
			string commandString = "SELECT * FROM " + frmEvrakIncele.tabloMaster + " WHERE EVRAKSERI=@evrakSeri AND EVRAKSIRA=@evrakSira AND TIPI=@tipi AND EVRAKTIPI=@evrakTipi AND NORMALIADE=@normalIade AND MUSTERIKODU=@musteriKodu";
			try {
				sqlConnSirket.Open();
				SqlCeCommand sqlCommand = new SqlCeCommand(commandString, sqlConnSirket);
				parametreEkle(sqlCommand, "@evrakSeri", frmEvrakIncele.evrakSeri);
				parametreEkle(sqlCommand, "@evrakSira", frmEvrakIncele.evrakSira);
				parametreEkle(sqlCommand, "@tipi", frmEvrakIncele.alisSatisTipi);
				parametreEkle(sqlCommand, "@evrakTipi", frmEvrakIncele.evrakTipi);
				parametreEkle(sqlCommand, "@normalIade", frmEvrakIncele.normalIade);
				parametreEkle(sqlCommand, "@musteriKodu", frmEvrakIncele.musteriKodu);
				SqlCeDataReader sqlDataReader = sqlCommand.ExecuteReader();

				// Only the first matching master row is read; if none matches, the text boxes keep
				// their earlier contents.
				if (sqlDataReader.Read()) {
					this.txtGenelIskontoYuzde1.Text = this.clsEvrakTek.sayiCevir(sqlDataReader["ISKONTO1"].ToString(), 2);
					this.txtGenelIskontoYuzde2.Text = this.clsEvrakTek.sayiCevir(sqlDataReader["ISKONTO2"].ToString(), 2);
					this.txtGenelIskontoYuzde3.Text = this.clsEvrakTek.sayiCevir(sqlDataReader["ISKONTO3"].ToString(), 2);
					// The value given to String.Format is already a string, so the numeric pattern
					// leaves the text as read; any rounding to 4 places is left to sayiCevir.
					this.txtGenelIskontoToplam.Text = this.clsEvrakTek.sayiCevir(_String.Format("{0:0.0000}", sqlDataReader["EVRAKISKONTOTOPLAMI"].ToString()),4);
					this.txtSatirIskontoToplam.Text = this.clsEvrakTek.sayiCevir(_String.Format("{0:0.0000}",sqlDataReader["URUNISKONTOSUTOPLAMI"].ToString()), 4);
					this.txtAraToplam.Text = this.clsEvrakTek.sayiCevir(_String.Format("{0:0.0000}",sqlDataReader["ARATOPLAM"].ToString()), 4);
					this.txtKdvToplam.Text = this.clsEvrakTek.sayiCevir(_String.Format("{0:0.0000}",sqlDataReader["KDVTUTARI"].ToString()), 4);
					this.txtGenelToplam.Text = this.clsEvrakTek.sayiCevir(_String.Format("{0:0.0000}",sqlDataReader["GENELTOPLAM"].ToString()), 4);
				}
				sqlDataReader.Close();
				sqlConnSirket.Close();
			}
			catch {
				sqlConnSirket.Close();
			}
		}
		/// <summary>
		/// Fills the given combo box with template names registered for the current master/detail
		/// table pair, in descending name order. The box is cleared only after the query succeeds,
		/// so on a database error it keeps its old items.
		/// </summary>
		private void sablonListele(ComboBox cmbSablon) {
			SqlCeConnection sqlSablon = new SqlCeConnection(frmGiris.ceConnStringNorvelia);
			try {
				sqlSablon.Open();
				string commandStringSablon = "SELECT * FROM SABLONMASTER WHERE TABLOMASTERADI=@tabloMaster AND TABLOADI=@tabloDetay  ORDER BY SABLONADI DESC";
				SqlCeCommand sqlCommandSablon = new SqlCeCommand(commandStringSablon, sqlSablon);
				parametreEkle(sqlCommandSablon, "@tabloMaster", frmEvrakIncele.tabloMaster);
				parametreEkle(sqlCommandSablon, "@tabloDetay", frmEvrakIncele.tabloDetay);
				SqlCeDataReader sqlDataReaderSablon = sqlCommandSablon.ExecuteReader();
				cmbSablon.Items.Clear();
				while (sqlDataReaderSablon.Read()) {
					cmbSablon.Items.Add(sqlDataReaderSablon["SABLONADI"].ToString());
				}
				sqlDataReaderSablon.Close();
				sqlSablon.Close();
			}
			catch {
				sqlSablon.Close();
			}
		}
		/// <summary>
		/// Loads the layout numbers of the named template into static fields that btnYazdir_Click
		/// reads. int.Parse throws on a non-numeric column; the catch then leaves any fields
		/// already assigned at their new values and the rest at their old ones. If no row matches,
		/// all fields keep their previous values.
		/// </summary>
		private void sablonBilgisiYukle(string sablonAdi) {
			SqlCeConnection sqlSablon = new SqlCeConnection(frmGiris.ceConnStringNorvelia);
			try {
				sqlSablon.Open();
				string commandStringSablon = "SELECT * FROM SABLONMASTER WHERE SABLONADI=@sablonAdi";
				SqlCeCommand sqlCommandSablon = new SqlCeCommand(commandStringSablon, sqlSablon);
				parametreEkle(sqlCommandSablon, "@sablonAdi", sablonAdi);
				SqlCeDataReader sqlDataReaderSablon = sqlCommandSablon.ExecuteReader();
				if (sqlDataReaderSablon.Read()) {
					frmEvrakIncele.maxSatir = int.Parse(sqlDataReaderSablon["MAXSATIR"].ToString());
					frmEvrakIncele.maxStun = int.Parse(sqlDataReaderSablon["MAXSTUN"].ToString());
					frmEvrakIncele.maxKacKalem = int.Parse(sqlDataReaderSablon["MAXKALEM"].ToString());
					frmEvrakIncele.uzunKarakterSayisi = int.Parse(sqlDataReaderSablon["ENUZUN"].ToString());
					frmEvrakIncele.kisaKarakterSayisi = int.Parse(sqlDataReaderSablon["ENKISA"].ToString());
					frmEvrakIncele.ilkSayfaBoslugu = int.Parse(sqlDataReaderSablon["ILKSAYFABOSLUGU"].ToString());
				}
				sqlSablon.Close();
			}
			catch {
				sqlSablon.Close();
			}
		}
		/// <summary>
		/// Prints only when a template name is chosen, then marks the document as printed. The
		/// layout values come from sablonBilgisiYukle, so that method must have run for the same
		/// template, or an earlier template's values are used.
		/// </summary>
		private void btnYazdir_Click(object sender, EventArgs e) {
			clsYazdir clsYazdirma = new clsYazdir();

			if (this.cmbSablon.Text != "") {
				((Button)sender).Enabled = false;
				clsYazdirma.evrakOlustur(
					frmEvrakIncele.maxSatir,
					frmEvrakIncele.maxStun,
					frmEvrakIncele.maxKacKalem,
					frmEvrakIncele.uzunKarakterSayisi,
					frmEvrakIncele.kisaKarakterSayisi,
					frmEvrakIncele.evrakSeri,
					frmEvrakIncele.evrakSira,
					frmEvrakIncele.alisSatisTipi,
					frmEvrakIncele.evrakTipi,
					frmEvrakIncele.normalIade,
					frmEvrakIncele.musteriKodu,
					frmEvrakIncele.tabloDetay,
					this.cmbSablon.Text,
					frmEvrakIncele.ilkSayfaBoslugu,
					frmEvrakIncele.tabloMaster,
					this.cmbComPort.Text,
					frmEvrakIncele.stoklariBirlestir,
					frmEvrakIncele.faturaKacKalemGruplu,
					this.cmbYazdirmaTipi.Text,
					0, 0,
					evrakTipi
				);
				SqlCeConnection sqlConnMusteri = new SqlCeConnection(frmGiris.ceConnStringSirket);
				sqlConnMusteri.Open();
				// The printed flag is set on the master row matched by series, sequence, document
				// type, purchase/sale type and normal/return flag; customer code is not part of
				// this filter.
				string commandStringMusteri = "UPDATE " + frmEvrakIncele.tabloMaster + " SET YAZDIRILDIMI=1 WHERE EVRAKSERI=@evrakSeri AND EVRAKSIRA=@evrakSira AND EVRAKTIPI=@evrakTipi AND TIPI=@tipi AND NORMALIADE=@normalIade";
				SqlCeCommand sqlCommandMusteri = new SqlCeCommand(commandStringMusteri, sqlConnMusteri);
				parametreEkle(sqlCommandMusteri, "@evrakSeri", frmEvrakIncele.evrakSeri);
				parametreEkle(sqlCommandMusteri, "@evrakSira", frmEvrakIncele.evrakSira);
				parametreEkle(sqlCommandMusteri, "@evrakTipi", frmEvrakIncele.evrakTipi);
				parametreEkle(sqlCommandMusteri, "@tipi", frmEvrakIncele.alisSatisTipi);
				parametreEkle(sqlCommandMusteri, "@normalIade", frmEvrakIncele.normalIade);
				sqlCommandMusteri.ExecuteNonQuery();
				sqlConnMusteri.Close();
				sqlConnMusteri.Dispose();
				((Button)sender).Enabled = true;

			}
			else {
				MessageBox.Show("Sablon Seciniz.");
				this.cmbSablon.Focus();
			}
		}
		/// <summary>
		/// Turns a digit string into words by splitting it into groups of three from the right.
		/// Example "1500": length 4 gives 4 % 3 = 1, so it is padded to "001500" with two groups;
		/// the first group "001" with two groups left adds only basamaklar[2]; the second group
		/// "500" adds YuzlukOku("500") + basamaklar[1]. A "000" group adds YuzlukOku("000"), which
		/// is empty, so no group word is written for it.
		/// </summary>
		public static string ParaOku(string veri) {
			// A period becomes a comma, which YuzlukOku skips; the comma still counts toward the
			// length used for padding and grouping.
			veri = veri.Replace(".", ",");
			string yaziylaPara = "";

			ArrayList basamak_parcalar = new ArrayList();
			int basamak = 0;
			if (veri.Length % 3 != 0) {
				if (veri.Length % 3 == 1)
					veri = "00" + veri;
				else if (veri.Length % 3 == 2)
					veri = "0" + veri;
			}
			int kalan_basamak = veri.Length / 3;
			for (int i = 0; i < veri.Length; i = i + 3) {
				if (veri.Substring(i, 3) == "000") {
					basamak_parcalar.Add(YuzlukOku(veri.Substring(i, 3)));
				}
				else if (veri.Substring(i, 3) == "001" && kalan_basamak == 2) {
					// Index veri.Length / 3 - basamak counts groups from the right: with six
					// digits, the first group uses 2 and the second uses 1.
					basamak_parcalar.Add(basamaklar[veri.Length / 3 - basamak]);
				}
				else {
					basamak_parcalar.Add(YuzlukOku(veri.Substring(i, 3)) + basamaklar[veri.Length / 3 - basamak]);
				}
				basamak++;
				kalan_basamak--;
			}
			for (int i = 0; i < basamak_parcalar.Count; i++) {
				yaziylaPara += basamak_parcalar[i];
			}
			return yaziylaPara;
		}
		/// <summary>
		/// Reads a group from right to left; s is the place within the group (0 ones, 1 tens, 2
		/// hundreds) and picks the row of sayilar, while the digit picks the column.
		/// </summary>
		private static string YuzlukOku(string pYuzluk) {
			int s = 0;
			string DegerYazi = "";

			ArrayList Dgr = new ArrayList();

			for (int p = pYuzluk.Length; p >= 1; p--) {
				// s advances even for skipped comma or period characters, so a separator also
				// moves the place value.
				s = s % 3;

				char p1 = pYuzluk[(p - 1)];
				if (p1.ToString() != ",") {

					char p12 = pYuzluk[(p - 1)];
					if (p12.ToString() != ".") {
						// Convert.ToInt32 throws FormatException for any character other than a
						// digit, comma or period.
						int veri = System.Convert.ToInt32(pYuzluk[p - 1].ToString());

						// Zero digits add nothing, so "000" yields an empty string.
						if (veri != 0) {
							Dgr.Add(sayilar[s, veri]);
						}
					}
				}
				s++;
			}

			// Parts were collected ones-first, so they are joined in reverse to read hundreds,
			// tens, ones.
			for (int i = Dgr.Count - 1; i >= 0; i--) {
				DegerYazi += Dgr[i];
			}

			return DegerYazi;
		}
		/// <summary>
		/// Replaces Turkish letters with ASCII ones, mapping dotless ı to i. A null input makes
		/// Replace throw; the empty catch then returns null unchanged.
		/// </summary>
		public string turkcelestir(string Buffer) {
			try {
				Buffer = Buffer.Replace("İ", "I");
				Buffer = Buffer.Replace("ş", "s");
				Buffer = Buffer.Replace("ı", "i");
				Buffer = Buffer.Replace("Ş", "S");

				Buffer = Buffer.Replace("Ü", "U");
				Buffer = Buffer.Replace("ü", "u");

				Buffer = Buffer.Replace("Ü", "U");
				Buffer = Buffer.Replace("ç", "c");

				Buffer = Buffer.Replace("Ğ", "G");
				Buffer = Buffer.Replace("ğ", "g");
				Buffer = Buffer.Replace("Ç", "C");

				Buffer = Buffer.Replace("Ö", "O");
				Buffer = Buffer.Replace("ö", "o");
			}
			catch {
			}

			return Buffer;
		}
		/// <summary>
		/// The Epson option prints through clsEvrakTek.chYazdir with model "EPSON"; every other
		/// listed printer option goes to tahsilatYaz. If no option is checked, nothing is printed.
		/// </summary>
		private void btnYazdirTahsilat_Click(object sender, EventArgs e) {
			string fisModeli = "";
			if (this.radioAdp400.Checked == true) {
				this.tahsilatYaz();
				return;
			}
			else if (this.radioEpson.Checked == true) {
				fisModeli = "EPSON";
				TorbeLix.clsEvrakTek.chYazdir(frmEvrakIncele.evrakSeri, frmEvrakIncele.evrakSira, frmEvrakIncele.evrakTipi, frmEvrakIncele.musteriKodu, frmEvrakIncele.maxStun, this.cmbComPortTahsilat.Text, fisModeli, this.cmbYazdirmaTipiTahsilat.Text);
				return;
			}
			else if (this.radioEpson.Checked == true) {
				this.tahsilatYaz();
				return;
			}
			else if (this.radioJolieMark.Checked == true) {
				this.tahsilatYaz();
				return;
			}
			else if (this.radioArgox.Checked == true) {
				this.tahsilatYaz();
				return;
			}
			else if (this.radioPidion.Checked == true) {
				this.tahsilatYaz();
				return;
			}
			else if (this.radioQSPRINTER.Checked == true) {
				this.tahsilatYaz();
				return;
			}
			else if (this.radioEPSONTMU295.Checked == true) {
				this.tahsilatYaz();
				return;
			}
			else if (this.radioWoosimTahsilat.Checked == true) {
				this.tahsilatYaz();
				return;
			}
			else if (this.radioButtonMZ320.Checked == true) {
				this.tahsilatYaz();
				return;
			}
		}

		/// <summary>
		/// Returns sayi spaces; zero or a negative count gives an empty string.
		/// </summary>
		private string bosluk(int sayi) {
			string havaliGideceklerBosluk = "";
			for (int i = 1; i <= sayi; i++) {
				havaliGideceklerBosluk = havaliGideceklerBosluk + " ";
			}
			return havaliGideceklerBosluk;
		}
		/// <summary>
		/// BasSon "Bas" puts the asterisks in front and any other value puts them at the end; for
		/// example ("AB", "Bas", 3) gives "***AB". The result then goes through turkcelestir.
		/// </summary>
		public string yildizYaz(string deger, string BasSon, int kacTane) {
			string yildizDon = deger;
			if (BasSon == "Bas") {
				for (int i = 0; i < kacTane; i++) {
					yildizDon = "*" + yildizDon;
				}
			}
			else {
				for (int i = 0; i < kacTane; i++) {
					yildizDon = yildizDon + "*";
				}
			}

			yildizDon = turkcelestir(yildizDon);

			return yildizDon;
		}
	}
}
