/*
 * Writes a collection receipt for the document on the form to a text file under the company
 * database folder, then sends that file to a printer. The line width `genislik` comes from
 * whichever printer radio button is checked on the form. The body layout comes from
 * `PlasiyerBilgileri.yazici2` and `PlasiyerBilgileri.dil`. Every layout queries `CARIHAREKETLER`
 * joined with `MUSTERI` for credit rows (`HAREKETTURU` 'A') of type `TAHSILAT` whose `GELENMI` is
 * not 'E'. It prints one line per row and sums `TOPLAM` into a total. The file is closed first,
 * then `frmGiris.yazdirmaTipi` picks the print routine, which runs a second time when
 * `chkCiftNusha` is checked.
 */
using TorbeLix;
using System;
using System.Data.SqlServerCe;
using System.IO;
using System.Net.Sockets;
using System.Timers;
using System.Windows.Forms;

namespace TorbeLix
{
	public partial class frmEvrakIncele : Form
	{
		#region ----- Metodlar ------
		/// <summary>
		/// Reads `txtEvrakSeri`, `txtEvrakSira`, `musteriKodu`, `lblMusteriUnvan`, `lblUstKodu` and
		/// `lblBakiye` from the form, so these must be filled before the call. The connection
		/// string and folder come from `frmGiris` statics, which `frmGiris.sirketSec` and `iniOku`
		/// set at login.
		/// </summary>
		private void tahsilatYaz()
		{
			// 130 is the width used when none of the printer radio buttons is checked. The width
			// goes to the direct print routines at the end and sizes the blank lines in several
			// layouts.
			int genislik = 130;
			// The first checked button in this chain decides the width, so the order matters only
			// if more than one is checked. Two of the buttons both give 32.
			if (this.radioAdp400.Checked)
			{
				genislik = 60;
			}
			else if (this.radioJolieMark.Checked)
			{
				genislik = 80;
			}
			else if (this.radioPidion.Checked)
			{
				genislik = 32;
			}
			else if (this.radioQSPRINTER.Checked)
			{
				genislik = 32;
			}
			else if (this.radioArgox.Checked)
			{
				genislik = 47;
			}
			else if (this.radioButtonMZ320.Checked)
			{
				genislik = 48;
			}
			else if (this.radioEPSONTMU295.Checked)
			{
				genislik = 40;
			}
			else if (this.radioWoosimTahsilat.Checked)
			{
				genislik = 68;
			}
			// The connection stays open while the layout writes its header. Each layout that runs
			// a query closes it right after its reader, before the footer lines.
			SqlCeConnection sqlCeConnection = new SqlCeConnection(TorbeLix.frmGiris.ceConnStringSirket);
			sqlCeConnection.Open();
			// "Evraklar" is appended to `ceSirketDbYol` without a separator, so the folder value
			// must end with one. `sirketSec` relies on the same thing when it appends the .sdf
			// name.
			string dosyaYolu = TorbeLix.frmGiris.ceSirketDbYol.Replace("\\", "\\") + "Evraklar";
			if (!Directory.Exists(dosyaYolu))
			{
				Directory.CreateDirectory(dosyaYolu);
			}
			// Builds the path Evraklar\Tahsilat<series>-<sequence>.txt. For example, series A and
			// sequence 12 give Evraklar\TahsilatA-12.txt, so each document has its own file.
			dosyaYolu = string.Concat(new string[]
			{
				dosyaYolu,
				"\\Tahsilat",
				this.txtEvrakSeri.Text,
				"-",
				this.txtEvrakSira.Text,
				".txt"
			});
			// Removing an existing file means the printers get only this receipt. Reprinting the
			// same document rewrites the file from scratch.
			if (File.Exists(dosyaYolu))
			{
				File.Delete(dosyaYolu);
			}
			// `Encoding.Default` is the system ANSI code page, so Turkish letters in names and
			// addresses are stored in that code page for the print routines that read the file.
			TextWriter textWriter = new StreamWriter(dosyaYolu, false, System.Text.Encoding.Default);
			// Only ADP400 and Dutch ARGOX3230B reach the two layouts below (other Argox cases go further down).
			// Inside, Dutch is checked first and Turkish ADP400 second, so any other case writes no body.
			if (PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.ADP400 || (PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.ARGOX3230B && PlasiyerBilgileri.dil == PlasiyerBilgileri.dilSecenekleri.NL))
			{
				if (PlasiyerBilgileri.dil == PlasiyerBilgileri.dilSecenekleri.NL || PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.PIDION1300)
				{
					// 32-column layout. Its fixed text lines are 32 characters wide and use Dutch
					// labels.
					textWriter.WriteLine(this.bosluk(32));
					textWriter.WriteLine("--------------------------------");
					textWriter.WriteLine("     BEWIJS VAN BETALING        ");
					textWriter.WriteLine("--------------------------------");
					textWriter.WriteLine("Datum : " + DateTime.Now.ToString("dd.MM.yyyy"));
					textWriter.WriteLine("Uur   : " + DateTime.Now.ToString("HH:mm"));
					textWriter.WriteLine("Nummer:" + this.txtEvrakSeri.Text + "-" + this.txtEvrakSira.Text);
					// `musteriKodu` is concatenated as it stands, so a null value prints as
					// nothing after the label.
					textWriter.WriteLine("Klant Nummer:" + musteriKodu);
					textWriter.WriteLine("Naam  :" + this.lblMusteriUnvan.Text);
					textWriter.WriteLine(this.bosluk(32));
					// Today's date is written into the SQL text as yyyy-MM-dd. This layout has no
					// document filter, so it lists every collection recorded today for this
					// customer. The customer code is a parameter, and null becomes an empty
					// string.
					SqlCeCommand sqlCeCommand = new SqlCeCommand("SELECT CH.MUSTERIKODU, M.UNVAN, CH.ACIKLAMA,CH.ALACAK AS TOPLAM,CH.KAYITZAMANI,CH.BANKA,CH.SUBE,CH.CEKNO FROM CARIHAREKETLER CH, MUSTERI M WHERE CH.MUSTERIKODU=M.MUSTERIKODU AND CH.GELENMI<>'E' AND EVRAKTIPI='TAHSILAT' AND CH.HAREKETTURU='A' AND CH.TARIH='" + string.Format("{0:yyyy-MM-dd}", DateTime.Today) + "' AND CH.MUSTERIKODU=@musteriKodu", sqlCeConnection);
					sqlCeCommand.Parameters.AddWithValue("@musteriKodu", musteriKodu ?? "");
					double toplamTutar = 0.0;
					SqlCeDataReader sqlCeDataReader = sqlCeCommand.ExecuteReader();
					textWriter.WriteLine("--------------------------------");
					textWriter.WriteLine("BETALING                   TOTAL");
					textWriter.WriteLine("--------------------------------");
					while (sqlCeDataReader.Read())
					{
						// The three `Replace` calls run one after another on the text returned by
						// `soldanOkuSolaDayali`. "CEK" is replaced wherever it occurs, including
						// inside longer words. A replacement longer than its source, such as NAKIT
						// (5) to CONTANT (7), makes the line longer than the header.
						textWriter.WriteLine(this.clsYazdir.soldanOkuSolaDayali(sqlCeDataReader["ACIKLAMA"].ToString(), 10).Replace("NAKIT", "CONTANT").Replace("KREDIKARTI", "PINBETALING").Replace("CEK", "PERBANK") + "            " + this.clsYazdir.soldanOkuSagaDayali(this.clsYazdir.sayiCevir(sqlCeDataReader["TOPLAM"].ToString(), 2), 10));
						// The total is summed from the same text that is printed. double.Parse and
						// ToString both use the current culture, so the decimal separator
						// round-trips.
						toplamTutar += double.Parse(sqlCeDataReader["TOPLAM"].ToString());
					}
					// The footer below uses only `toplamTutar` and form labels, so the reader and
					// connection can be closed here.
					sqlCeDataReader.Close();
					sqlCeConnection.Close();
					textWriter.WriteLine(this.bosluk(32));
					// The total is formatted by `sayiCevir` with 2 decimals from `toplamTutar`'s
					// default `ToString`. For example, 150.5 summed from the rows is printed
					// through `sayiCevir("150.5", 2)` or its culture form.
					textWriter.WriteLine("TOTAAL : " + this.clsYazdir.soldanOkuSolaDayali(this.clsYazdir.sayiCevir(toplamTutar.ToString(), 2), 23));
					textWriter.WriteLine("--------------------------------");
					textWriter.WriteLine("TOTAAL OPENSTAANDE POSTEN       ");
					// The open balance is the text of `lblBakiye` as shown on the form. Today's
					// date is printed before it and is not read from the database.
					textWriter.WriteLine("PER :" + DateTime.Now.ToString("dd.MM.yyyy") + " " + this.lblBakiye.Text);
					textWriter.WriteLine(this.bosluk(32));
					textWriter.WriteLine(this.bosluk(32));
					textWriter.WriteLine(this.bosluk(32));
					textWriter.WriteLine(this.bosluk(32));
					textWriter.WriteLine(this.bosluk(32));
				}
				else if (PlasiyerBilgileri.dil == PlasiyerBilgileri.dilSecenekleri.TR && PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.ADP400)
				{
					// Turkish layout with fixed offsets. 43 leading spaces put the date and time
					// at the same column, and the lines are not padded to the 32 used for blank
					// lines.
					textWriter.WriteLine(this.bosluk(32));
					textWriter.WriteLine(this.bosluk(32));
					textWriter.WriteLine(this.bosluk(43) + DateTime.Now.ToString("dd.MM.yyyy"));
					textWriter.WriteLine(this.bosluk(32));
					textWriter.WriteLine(this.bosluk(43) + DateTime.Now.ToString("HH:mm"));
					textWriter.WriteLine("         " + this.lblUstKodu.Text);
					textWriter.WriteLine(this.lblMusteriUnvan.Text);
					// Filters by today's date, this customer and this document's series and
					// sequence. Only rows linked to the document on the form are printed.
					SqlCeCommand sqlCeCommand = new SqlCeCommand("SELECT CH.MUSTERIKODU, M.IL,M.ILCE,M.UNVAN,M.ADRES,M.VERGIDAIRESI,M.VERGINUMARASI, CH.ACIKLAMA,CH.ALACAK AS TOPLAM,CH.KAYITZAMANI,CH.BANKA,CH.SUBE,CH.CEKNO FROM CARIHAREKETLER CH, MUSTERI M WHERE CH.MUSTERIKODU=M.MUSTERIKODU AND CH.GELENMI<>'E' AND EVRAKTIPI='TAHSILAT' AND CH.HAREKETTURU='A' AND CH.TARIH='" + string.Format("{0:yyyy-MM-dd}", DateTime.Today) + "' AND CH.MUSTERIKODU=@musteriKodu AND CH.FATURAEVRAKSERI=@evrakSeri AND CH.FATURAEVRAKSIRA=@evrakSira", sqlCeConnection);
					sqlCeCommand.Parameters.AddWithValue("@musteriKodu", musteriKodu ?? "");
					sqlCeCommand.Parameters.AddWithValue("@evrakSeri", this.txtEvrakSeri.Text);
					sqlCeCommand.Parameters.AddWithValue("@evrakSira", this.txtEvrakSira.Text);
					double toplamTutar = 0.0;
					SqlCeDataReader sqlCeDataReader = sqlCeCommand.ExecuteReader();
					int satirSayisi = 0;
					while (sqlCeDataReader.Read())
					{
						// Address, city/district and tax office/number are written once, from the
						// first row. With no rows these five lines are skipped entirely, and the
						// page fill below grows instead.
						if (satirSayisi == 0)
						{
							textWriter.WriteLine(sqlCeDataReader["ADRES"].ToString());
							textWriter.WriteLine(sqlCeDataReader["IL"].ToString() + "/ " + sqlCeDataReader["ILCE"].ToString());
							textWriter.WriteLine(this.bosluk(15) + sqlCeDataReader["VERGIDAIRESI"].ToString() + this.bosluk(20) + sqlCeDataReader["VERGINUMARASI"].ToString());
							textWriter.WriteLine(this.bosluk(32));
							textWriter.WriteLine(this.bosluk(32));
						}
						// Each row shows the description in 10 characters, 10 spaces, the cheque
						// number in 25 and the amount with 2 decimals in 10.
						textWriter.WriteLine(this.clsYazdir.soldanOkuSolaDayali(sqlCeDataReader["ACIKLAMA"].ToString(), 10) + this.bosluk(10) + this.clsYazdir.soldanOkuSagaDayali(sqlCeDataReader["CEKNO"].ToString(), 25) + this.clsYazdir.soldanOkuSagaDayali(this.clsYazdir.sayiCevir(sqlCeDataReader["TOPLAM"].ToString(), 2), 10));
						toplamTutar += double.Parse(sqlCeDataReader["TOPLAM"].ToString());
						satirSayisi++;
					}
					sqlCeDataReader.Close();
					sqlCeConnection.Close();
					textWriter.WriteLine(this.bosluk(32));
					textWriter.WriteLine("---------------------------------------------------------");
					textWriter.WriteLine("TOPLAM TAHSILAT TUTARI: " + this.clsYazdir.soldanOkuSolaDayali(this.clsYazdir.sayiCevir(toplamTutar.ToString(), 2), 23));
					textWriter.WriteLine("---------------------------------------------------------");
					textWriter.WriteLine("SON BAKIYE :" + this.lblBakiye.Text);
					textWriter.WriteLine(this.bosluk(32));
					textWriter.WriteLine(this.bosluk(32));
					textWriter.WriteLine(this.bosluk(32));
					textWriter.WriteLine(this.bosluk(32));
					textWriter.WriteLine(this.bosluk(32));
					// Pads the page so the signature line lands at a fixed line: 47 - (rows + 20)
					// blank lines. For example, 3 rows give 24 blank lines and 0 rows give 27.
					// From 27 rows on, the loop writes none.
					for (int i = 0; i < 47 - (satirSayisi + 20); i++)
					{
						textWriter.WriteLine(this.bosluk(32));
					}
					// The salesperson code comes from `frmGiris.plasiyerKodu`, which
					// `girisKontrol` set at login. It is followed by 5 spaces and the customer
					// title in 30.
					textWriter.WriteLine(this.clsYazdir.soldanOkuSolaDayali(TorbeLix.frmGiris.plasiyerKodu, 25) + this.bosluk(5) + this.clsYazdir.soldanOkuSolaDayali(this.lblMusteriUnvan.Text, 30));
				}
			}
			else if (PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.JOLIMARK || PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.STANDART)
			{
				// 60-column layout. The date, time and document number are pushed right by 53
				// spaces.
				textWriter.WriteLine(this.bosluk(60));
				textWriter.WriteLine("                  TAHSILAT MAKBUZU                              ");
				textWriter.WriteLine(this.bosluk(53) + "THS. TARIH: " + DateTime.Now.ToString("dd.MM.yyyy"));
				textWriter.WriteLine(this.bosluk(53) + "THS. SAATI: " + DateTime.Now.ToString("HH:mm"));
				textWriter.WriteLine(this.bosluk(53) + "EVRAK NO: " + this.txtEvrakSeri.Text + "-" + this.txtEvrakSira.Text);
				// Strips the "KODU: " prefix, pads with 60 spaces and cuts to 60, so the line is
				// always exactly 60 characters. For example, "KODU: 1001" becomes "1001" followed
				// by 56 spaces.
				textWriter.WriteLine((this.lblUstKodu.Text.Replace("KODU: ", "") + this.bosluk(60)).Substring(0, 60));
				textWriter.WriteLine((this.lblMusteriUnvan.Text.Replace("UNVAN: ", "") + this.bosluk(60)).ToString().Substring(0, 60));
				textWriter.WriteLine(this.bosluk(60));
				// No date or customer filter: every collection row of this document's series and
				// sequence is listed, whatever day it was recorded.
				SqlCeCommand sqlCeCommand = new SqlCeCommand("SELECT CH.MUSTERIKODU, M.UNVAN, CH.ACIKLAMA,CH.ALACAK AS TOPLAM,CH.KAYITZAMANI,CH.BANKA,CH.SUBE,CH.CEKNO,CH.EVRAKSERI,CH.EVRAKSIRANO FROM CARIHAREKETLER CH, MUSTERI M WHERE CH.MUSTERIKODU=M.MUSTERIKODU AND CH.GELENMI<>'E' AND EVRAKTIPI='TAHSILAT' AND CH.HAREKETTURU='A' AND CH.FATURAEVRAKSERI=@evrakSeri AND CH.FATURAEVRAKSIRA=@evrakSira", sqlCeConnection);
				sqlCeCommand.Parameters.AddWithValue("@evrakSeri", this.txtEvrakSeri.Text);
				sqlCeCommand.Parameters.AddWithValue("@evrakSira", this.txtEvrakSira.Text);
				double toplamTutar = 0.0;
				SqlCeDataReader sqlCeDataReader = sqlCeCommand.ExecuteReader();
				textWriter.WriteLine("===================================================================================");
				textWriter.WriteLine("TIPI                 TUTAR        BANKA           CEKNO          FISNUMARASI       ");
				textWriter.WriteLine("===================================================================================");
				while (sqlCeDataReader.Read())
				{
					// Columns: description 10, amount right-aligned 10, bank 10, cheque number
					// right-aligned 10, then the row's own series-sequence in 10, separated by
					// fixed runs of spaces under the header.
					textWriter.WriteLine(" " + this.clsYazdir.soldanOkuSolaDayali(sqlCeDataReader["ACIKLAMA"].ToString(), 10) + "     " + TorbeLix.clsYazdir.sagdanOkuSagaDayali(this.clsYazdir.sayiCevir(sqlCeDataReader["TOPLAM"].ToString(), 2), 10) + "       " + this.clsYazdir.soldanOkuSolaDayali(sqlCeDataReader["BANKA"].ToString(), 10) + "        " + TorbeLix.clsYazdir.sagdanOkuSagaDayali(sqlCeDataReader["CEKNO"].ToString(), 10) + "      " + this.clsYazdir.soldanOkuSolaDayali(sqlCeDataReader["EVRAKSERI"].ToString() + "-" + sqlCeDataReader["EVRAKSIRANO"].ToString(), 10));
					toplamTutar += double.Parse(sqlCeDataReader["TOPLAM"].ToString());
				}
				sqlCeDataReader.Close();
				sqlCeConnection.Close();
				textWriter.WriteLine(this.bosluk(60));
				// The total is right-aligned in 8 characters. For example, "150,00" (6 characters)
				// gets 2 leading spaces. A longer total, such as "100000.75", is printed whole.
				textWriter.WriteLine("TOPLAM TAHSILAT : " + (this.bosluk(8 - this.clsYazdir.sayiCevir(toplamTutar.ToString(), 2).Length) + this.clsYazdir.sayiCevir(toplamTutar.ToString(), 2)));
				// The same pad-and-cut to 60, so a balance that makes the line longer than 60
				// characters is cut off at the right.
				textWriter.WriteLine(("BAKIYENIZ       :   " + this.lblBakiye.Text + this.bosluk(60)).Substring(0, 60));
				textWriter.WriteLine(this.bosluk(60));
				textWriter.WriteLine(this.bosluk(60));
				textWriter.WriteLine(this.bosluk(60));
				textWriter.WriteLine(this.bosluk(60));
				textWriter.WriteLine(this.bosluk(60));
			}
			else if (PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.EPSONTMU295)
			{
				// This layout first writes seven blank lines of width `genislik`, then the date
				// and time, each after 25 spaces.
				textWriter.WriteLine(this.bosluk(genislik));
				textWriter.WriteLine(this.bosluk(genislik));
				textWriter.WriteLine(this.bosluk(genislik));
				textWriter.WriteLine(this.bosluk(genislik));
				textWriter.WriteLine(this.bosluk(genislik));
				textWriter.WriteLine(this.bosluk(genislik));
				textWriter.WriteLine(this.bosluk(genislik));
				textWriter.WriteLine(this.bosluk(25) + DateTime.Now.ToString("dd.MM.yyyy"));
				textWriter.WriteLine(this.bosluk(genislik));
				textWriter.WriteLine(this.bosluk(25) + DateTime.Now.ToString("HH:mm"));
				textWriter.WriteLine("         " + this.lblUstKodu.Text);
				textWriter.WriteLine(this.lblMusteriUnvan.Text);
				// Same filters as the Turkish 32-column query: today, this customer and this
				// document.
				SqlCeCommand sqlCeCommand = new SqlCeCommand("SELECT CH.MUSTERIKODU, M.IL,M.ILCE,M.UNVAN,M.ADRES,M.VERGIDAIRESI,M.VERGINUMARASI, CH.ACIKLAMA,CH.ALACAK AS TOPLAM,CH.KAYITZAMANI,CH.BANKA,CH.SUBE,CH.CEKNO FROM CARIHAREKETLER CH, MUSTERI M WHERE CH.MUSTERIKODU=M.MUSTERIKODU AND CH.GELENMI<>'E' AND EVRAKTIPI='TAHSILAT' AND CH.HAREKETTURU='A' AND CH.TARIH='" + string.Format("{0:yyyy-MM-dd}", DateTime.Today) + "' AND CH.MUSTERIKODU=@musteriKodu AND CH.FATURAEVRAKSERI=@evrakSeri AND CH.FATURAEVRAKSIRA=@evrakSira", sqlCeConnection);
				sqlCeCommand.Parameters.AddWithValue("@musteriKodu", musteriKodu ?? "");
				sqlCeCommand.Parameters.AddWithValue("@evrakSeri", this.txtEvrakSeri.Text);
				sqlCeCommand.Parameters.AddWithValue("@evrakSira", this.txtEvrakSira.Text);
				double toplamTutar = 0.0;
				SqlCeDataReader sqlCeDataReader = sqlCeCommand.ExecuteReader();
				int satirSayisi = 0;
				while (sqlCeDataReader.Read())
				{
					if (satirSayisi == 0)
					{
						textWriter.WriteLine(sqlCeDataReader["ADRES"].ToString());
						textWriter.WriteLine(sqlCeDataReader["IL"].ToString() + "/ " + sqlCeDataReader["ILCE"].ToString());
						// The tax office and number are separated by 5 spaces here, instead of the
						// 15/20 of the Turkish 32-column layout.
						textWriter.WriteLine(this.bosluk(5) + sqlCeDataReader["VERGIDAIRESI"].ToString() + this.bosluk(5) + sqlCeDataReader["VERGINUMARASI"].ToString());
						textWriter.WriteLine(this.bosluk(genislik));
						textWriter.WriteLine(this.bosluk(genislik));
					}
					// The row has description 10, 2 spaces, cheque number 10 and amount 10: a
					// narrower row than the Turkish 32-column layout.
					textWriter.WriteLine(this.clsYazdir.soldanOkuSolaDayali(sqlCeDataReader["ACIKLAMA"].ToString(), 10) + this.bosluk(2) + this.clsYazdir.soldanOkuSagaDayali(sqlCeDataReader["CEKNO"].ToString(), 10) + this.clsYazdir.soldanOkuSagaDayali(this.clsYazdir.sayiCevir(sqlCeDataReader["TOPLAM"].ToString(), 2), 10));
					toplamTutar += double.Parse(sqlCeDataReader["TOPLAM"].ToString());
					satirSayisi++;
				}
				sqlCeDataReader.Close();
				sqlCeConnection.Close();
				textWriter.WriteLine(this.bosluk(genislik));
				textWriter.WriteLine("---------------------------------------------------------");
				textWriter.WriteLine("TAHSILAT TUTARI: " + this.clsYazdir.soldanOkuSolaDayali(this.clsYazdir.sayiCevir(toplamTutar.ToString(), 2), 23));
				textWriter.WriteLine("---------------------------------------------------------");
				textWriter.WriteLine("SON BAKIYE :" + this.lblBakiye.Text);
				textWriter.WriteLine(this.bosluk(genislik));
				textWriter.WriteLine(this.bosluk(genislik));
				textWriter.WriteLine(this.bosluk(genislik));
				textWriter.WriteLine(this.bosluk(genislik));
				textWriter.WriteLine(this.bosluk(genislik));
				// Page fill of 47 - (rows + 13) blank lines. For example, 2 rows give 32, and 34
				// or more rows give none.
				for (int k = 0; k < 47 - (satirSayisi + 13); k++)
				{
					textWriter.WriteLine(this.bosluk(genislik));
				}
				// The salesperson code and customer title go on two separate lines here, not one.
				textWriter.WriteLine(this.clsYazdir.soldanOkuSolaDayali(TorbeLix.frmGiris.plasiyerKodu, 25));
				textWriter.WriteLine(this.clsYazdir.soldanOkuSolaDayali(this.lblMusteriUnvan.Text, 30));
			}
			else if (PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.ZEBRAMZ320 || PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.ARGOX3230B)
			{
				// Reached by the two printer types listed. One of them arrives here only when the
				// language is not NL, because the first branch takes it when the language is NL.
				textWriter.WriteLine(this.bosluk(genislik));
				textWriter.WriteLine(this.bosluk(genislik));
				textWriter.WriteLine(this.bosluk(genislik));
				textWriter.WriteLine(this.bosluk(genislik));
				textWriter.WriteLine(this.bosluk(genislik));
				textWriter.WriteLine(this.bosluk(genislik));
				// The title is a fixed string, not padded to `genislik`.
				textWriter.WriteLine("=========TAHSILAT MAKBUZU ========");
				textWriter.WriteLine(this.bosluk(25) + DateTime.Now.ToString("dd.MM.yyyy"));
				textWriter.WriteLine(this.bosluk(genislik));
				textWriter.WriteLine(this.bosluk(25) + DateTime.Now.ToString("HH:mm"));
				textWriter.WriteLine("         " + this.lblUstKodu.Text);
				textWriter.WriteLine(this.lblMusteriUnvan.Text);
				SqlCeCommand sqlCeCommand = new SqlCeCommand("SELECT CH.MUSTERIKODU, M.IL,M.ILCE,M.UNVAN,M.ADRES,M.VERGIDAIRESI,M.VERGINUMARASI, CH.ACIKLAMA,CH.ALACAK AS TOPLAM,CH.KAYITZAMANI,CH.BANKA,CH.SUBE,CH.CEKNO FROM CARIHAREKETLER CH, MUSTERI M WHERE CH.MUSTERIKODU=M.MUSTERIKODU AND CH.GELENMI<>'E' AND EVRAKTIPI='TAHSILAT' AND CH.HAREKETTURU='A' AND CH.TARIH='" + string.Format("{0:yyyy-MM-dd}", DateTime.Today) + "' AND CH.MUSTERIKODU=@musteriKodu AND CH.FATURAEVRAKSERI=@evrakSeri AND CH.FATURAEVRAKSIRA=@evrakSira", sqlCeConnection);
				sqlCeCommand.Parameters.AddWithValue("@musteriKodu", musteriKodu ?? "");
				sqlCeCommand.Parameters.AddWithValue("@evrakSeri", this.txtEvrakSeri.Text);
				sqlCeCommand.Parameters.AddWithValue("@evrakSira", this.txtEvrakSira.Text);
				double toplamTutar = 0.0;
				SqlCeDataReader sqlCeDataReader = sqlCeCommand.ExecuteReader();
				int satirSayisi = 0;
				while (sqlCeDataReader.Read())
				{
					if (satirSayisi == 0)
					{
						textWriter.WriteLine(sqlCeDataReader["ADRES"].ToString());
						textWriter.WriteLine(sqlCeDataReader["IL"].ToString() + "/ " + sqlCeDataReader["ILCE"].ToString());
						textWriter.WriteLine(this.bosluk(5) + sqlCeDataReader["VERGIDAIRESI"].ToString() + this.bosluk(5) + sqlCeDataReader["VERGINUMARASI"].ToString());
						textWriter.WriteLine(this.bosluk(genislik));
						textWriter.WriteLine(this.bosluk(genislik));
					}
					textWriter.WriteLine(this.clsYazdir.soldanOkuSolaDayali(sqlCeDataReader["ACIKLAMA"].ToString(), 10) + this.bosluk(2) + this.clsYazdir.soldanOkuSagaDayali(sqlCeDataReader["CEKNO"].ToString(), 10) + this.clsYazdir.soldanOkuSagaDayali(this.clsYazdir.sayiCevir(sqlCeDataReader["TOPLAM"].ToString(), 2), 10));
					toplamTutar += double.Parse(sqlCeDataReader["TOPLAM"].ToString());
					satirSayisi++;
				}
				sqlCeDataReader.Close();
				sqlCeConnection.Close();
				textWriter.WriteLine(this.bosluk(genislik));
				textWriter.WriteLine("---------------------------");
				textWriter.WriteLine("TAHSILAT TUTARI: " + this.clsYazdir.soldanOkuSolaDayali(this.clsYazdir.sayiCevir(toplamTutar.ToString(), 2), 23));
				textWriter.WriteLine("---------------------------");
				textWriter.WriteLine("SON BAKIYE :" + this.lblBakiye.Text);
				textWriter.WriteLine(this.bosluk(genislik));
				textWriter.WriteLine(this.bosluk(genislik));
				textWriter.WriteLine(this.bosluk(genislik));
				textWriter.WriteLine(this.bosluk(genislik));
				textWriter.WriteLine(this.bosluk(genislik));
				// This page is shorter: 25 - (rows + 13) blank lines. For example, 4 rows give 8,
				// and 12 or more rows give none.
				for (int l = 0; l < 25 - (satirSayisi + 13); l++)
				{
					textWriter.WriteLine(this.bosluk(genislik));
				}
				textWriter.WriteLine(this.clsYazdir.soldanOkuSolaDayali(TorbeLix.frmGiris.plasiyerKodu, 25));
				textWriter.WriteLine(this.clsYazdir.soldanOkuSolaDayali(this.lblMusteriUnvan.Text, 30));
				// The literal text satirsonu is the last line of the file in this layout and the
				// next one.
				textWriter.WriteLine("satirsonu");
			}
			else if (PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.QSPRINTER)
			{
				textWriter.WriteLine(this.bosluk(genislik));
				textWriter.WriteLine(this.bosluk(genislik));
				textWriter.WriteLine(this.bosluk(genislik));
				textWriter.WriteLine(this.bosluk(genislik));
				textWriter.WriteLine(this.bosluk(genislik));
				textWriter.WriteLine(this.bosluk(genislik));
				// Narrow layout with "Tarih:" and "Saat:" labels instead of leading spaces. The
				// customer code has an "M.Kodu:" prefix.
				textWriter.WriteLine("========TAHSILAT MAKBUZU======");
				textWriter.WriteLine("Tarih:" + DateTime.Now.ToString("dd.MM.yyyy"));
				textWriter.WriteLine(this.bosluk(genislik));
				textWriter.WriteLine("Saat:" + DateTime.Now.ToString("HH:mm"));
				textWriter.WriteLine("M.Kodu:" + this.lblUstKodu.Text);
				textWriter.WriteLine(this.lblMusteriUnvan.Text);
				SqlCeCommand sqlCeCommand = new SqlCeCommand("SELECT CH.MUSTERIKODU, M.IL,M.ILCE,M.UNVAN,M.ADRES,M.VERGIDAIRESI,M.VERGINUMARASI, CH.ACIKLAMA,CH.ALACAK AS TOPLAM,CH.KAYITZAMANI,CH.BANKA,CH.SUBE,CH.CEKNO FROM CARIHAREKETLER CH, MUSTERI M WHERE CH.MUSTERIKODU=M.MUSTERIKODU AND CH.GELENMI<>'E' AND EVRAKTIPI='TAHSILAT' AND CH.HAREKETTURU='A' AND CH.TARIH='" + string.Format("{0:yyyy-MM-dd}", DateTime.Today) + "' AND CH.MUSTERIKODU=@musteriKodu AND CH.FATURAEVRAKSERI=@evrakSeri AND CH.FATURAEVRAKSIRA=@evrakSira", sqlCeConnection);
				sqlCeCommand.Parameters.AddWithValue("@musteriKodu", musteriKodu ?? "");
				sqlCeCommand.Parameters.AddWithValue("@evrakSeri", this.txtEvrakSeri.Text);
				sqlCeCommand.Parameters.AddWithValue("@evrakSira", this.txtEvrakSira.Text);
				double toplamTutar = 0.0;
				SqlCeDataReader sqlCeDataReader = sqlCeCommand.ExecuteReader();
				int satirSayisi = 0;
				while (sqlCeDataReader.Read())
				{
					if (satirSayisi == 0)
					{
						// Unlike the other layouts, the address lines pass through
						// `soldanOkuSolaDayali` with `genislik`, the width from the checked radio
						// button.
						textWriter.WriteLine(this.clsYazdir.soldanOkuSolaDayali(sqlCeDataReader["ADRES"].ToString(), genislik));
						textWriter.WriteLine(this.clsYazdir.soldanOkuSolaDayali(sqlCeDataReader["IL"].ToString() + "/ " + sqlCeDataReader["ILCE"].ToString(), genislik));
						textWriter.WriteLine(this.clsYazdir.soldanOkuSolaDayali(this.bosluk(1) + sqlCeDataReader["VERGIDAIRESI"].ToString() + this.bosluk(5) + sqlCeDataReader["VERGINUMARASI"].ToString(), genislik));
						textWriter.WriteLine(this.bosluk(genislik));
						textWriter.WriteLine(this.bosluk(genislik));
					}
					textWriter.WriteLine(this.clsYazdir.soldanOkuSolaDayali(sqlCeDataReader["ACIKLAMA"].ToString(), 10) + this.bosluk(1) + this.clsYazdir.soldanOkuSagaDayali(sqlCeDataReader["CEKNO"].ToString(), 10) + this.clsYazdir.soldanOkuSagaDayali(this.clsYazdir.sayiCevir(sqlCeDataReader["TOPLAM"].ToString(), 2), 10));
					toplamTutar += double.Parse(sqlCeDataReader["TOPLAM"].ToString());
					satirSayisi++;
				}
				sqlCeDataReader.Close();
				sqlCeConnection.Close();
				textWriter.WriteLine(this.bosluk(genislik));
				textWriter.WriteLine("---------------------------");
				// The total goes in a 13-character field here, against 23 in the other layouts.
				textWriter.WriteLine("TAHSILAT TUTARI: " + this.clsYazdir.soldanOkuSolaDayali(this.clsYazdir.sayiCevir(toplamTutar.ToString(), 2), 13));
				textWriter.WriteLine("---------------------------");
				textWriter.WriteLine("SON BAKIYE :" + this.lblBakiye.Text);
				textWriter.WriteLine(this.bosluk(genislik));
				textWriter.WriteLine(this.bosluk(genislik));
				textWriter.WriteLine(this.bosluk(genislik));
				textWriter.WriteLine(this.bosluk(genislik));
				textWriter.WriteLine(this.bosluk(genislik));
				// This layout has no page-fill loop. The footer follows the five blank lines
				// directly.
				textWriter.WriteLine(this.clsYazdir.soldanOkuSolaDayali(TorbeLix.frmGiris.plasiyerKodu, 25));
				textWriter.WriteLine(this.clsYazdir.soldanOkuSolaDayali(this.lblMusteriUnvan.Text, 30));
				textWriter.WriteLine("satirsonu");
			}
			else if (PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.WOOSIM)
			{
				// 68-column layout. The header values are pushed right by 45 spaces.
				textWriter.WriteLine(this.bosluk(68));
				textWriter.WriteLine("                            TAHSILAT MAKBUZU                    ");
				textWriter.WriteLine(this.bosluk(45) + " THS. TARIH: " + DateTime.Now.ToString("dd.MM.yyyy"));
				textWriter.WriteLine(this.bosluk(45) + " THS. SAATI: " + DateTime.Now.ToString("HH:mm"));
				textWriter.WriteLine(this.bosluk(45) + " EVRAK NO: " + this.txtEvrakSeri.Text + "-" + this.txtEvrakSira.Text);
				// Takes `musteriKodu` instead of `lblUstKodu` and calls `Replace` on it directly,
				// so `musteriKodu` must not be null when this layout runs.
				textWriter.WriteLine((" " + musteriKodu.Replace("KODU: ", "") + this.bosluk(60)).Substring(0, 60));
				textWriter.WriteLine((" " + this.lblMusteriUnvan.Text.Replace("UNVAN: ", "") + this.bosluk(60)).ToString().Substring(0, 60));
				textWriter.WriteLine(this.bosluk(60));
				// Filters by document only and also reads `VADETARIHI`, printed as the due-date
				// column.
				SqlCeCommand sqlCeCommand = new SqlCeCommand("SELECT CH.MUSTERIKODU, M.UNVAN, CH.ACIKLAMA,CH.ALACAK AS TOPLAM,CH.KAYITZAMANI,CH.BANKA,CH.SUBE,CH.CEKNO,CH.EVRAKSERI,CH.EVRAKSIRANO,CH.VADETARIHI FROM CARIHAREKETLER CH, MUSTERI M WHERE CH.MUSTERIKODU=M.MUSTERIKODU AND CH.GELENMI<>'E' AND EVRAKTIPI='TAHSILAT' AND CH.HAREKETTURU='A' AND CH.FATURAEVRAKSERI=@evrakSeri AND CH.FATURAEVRAKSIRA=@evrakSira", sqlCeConnection);
				sqlCeCommand.Parameters.AddWithValue("@evrakSeri", this.txtEvrakSeri.Text);
				sqlCeCommand.Parameters.AddWithValue("@evrakSira", this.txtEvrakSira.Text);
				double toplamTutar = 0.0;
				SqlCeDataReader sqlCeDataReader = sqlCeCommand.ExecuteReader();
				textWriter.WriteLine(" Tahsil edilen yekun ve detayları asagidaki gibidir.");
				textWriter.WriteLine(" ===================================================================================");
				textWriter.WriteLine(" TIPI          TUTAR        BANKA        CEKNO      SUBE       VADE                 ");
				textWriter.WriteLine(" ===================================================================================");
				while (sqlCeDataReader.Read())
				{
					// In the custom format dd/MM/yyyy, '/' stands for the current culture's date
					// separator, so the printed separator follows the device culture.
					textWriter.WriteLine(" " + this.clsYazdir.soldanOkuSolaDayali(sqlCeDataReader["ACIKLAMA"].ToString(), 10) + " " + TorbeLix.clsYazdir.sagdanOkuSagaDayali(this.clsYazdir.sayiCevir(sqlCeDataReader["TOPLAM"].ToString(), 2), 10) + "   " + this.clsYazdir.soldanOkuSolaDayali(sqlCeDataReader["BANKA"].ToString(), 10) + TorbeLix.clsYazdir.sagdanOkuSagaDayali(sqlCeDataReader["CEKNO"].ToString(), 10) + " " + this.clsYazdir.soldanOkuSolaDayali(sqlCeDataReader["SUBE"].ToString(), 10) + " " + this.clsYazdir.soldanOkuSolaDayali(string.Format("{0:dd/MM/yyyy}", sqlCeDataReader["VADETARIHI"]), 11));
					toplamTutar += double.Parse(sqlCeDataReader["TOPLAM"].ToString());
				}
				sqlCeDataReader.Close();
				sqlCeConnection.Close();
				textWriter.WriteLine(this.bosluk(60));
				// The total is right-aligned in 8 characters, or printed whole when longer, the same
				// way as the other wide layout, and then "-TL" is added after it.
				textWriter.WriteLine(" TOPLAM TAHSILAT : " + (this.bosluk(8 - this.clsYazdir.sayiCevir(toplamTutar.ToString(), 2).Length) + this.clsYazdir.sayiCevir(toplamTutar.ToString(), 2)) + "-TL");
				// The salesperson code and `PlasiyerBilgileri.adi` are padded and cut to exactly
				// 45 characters.
				textWriter.WriteLine((" Satis Elemani:" + TorbeLix.frmGiris.plasiyerKodu + " " + TorbeLix.PlasiyerBilgileri.adi + this.bosluk(45)).Substring(0, 45));
				textWriter.WriteLine("===================================================================================");
				textWriter.WriteLine(" Bu belge bilgi amaclidir.");
				textWriter.WriteLine(" ===================================================================================");
				textWriter.WriteLine(" Mali degeri yoktur.");
				textWriter.WriteLine(" www.mobilsatis.example Tel : 0 000 000 00 00");
				textWriter.WriteLine(this.bosluk(60));
				textWriter.WriteLine(this.bosluk(60));
			}
			// Closing flushes the buffered text. The print routines below open the file by path,
			// so this must come before them.
			textWriter.Close();
			// `yazdirmaTipi` comes from the ini file. Only "0" to "4" are handled; any other value
			// leaves the file written but prints nothing.
			if (TorbeLix.frmGiris.yazdirmaTipi == "0")
			{
				// NL language or either PIDION type always goes through `YazdirPidion1300`,
				// whatever the print type. The same test repeats in every print type below.
				if (PlasiyerBilgileri.dil == PlasiyerBilgileri.dilSecenekleri.NL || PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.PIDION1300 || PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.PIDION1500)
				{
					this.clsYazdir.YazdirPidion1300(dosyaYolu, this.txtEvrakSeri.Text, this.txtEvrakSira.Text, 0f, 0f);
					// Prints a second copy. The return that follows only leaves a method that
					// would end there anyway.
					if (this.chkCiftNusha.Checked)
					{
						this.clsYazdir.YazdirPidion1300(dosyaYolu, this.txtEvrakSeri.Text, this.txtEvrakSira.Text, 0f, 0f);
						return;
					}
				}
				else
				{
					// In print type 0, two printer types have their own direct routines. Every
					// other type uses `direkYazdir0`. All three get `blueToothPort2` and
					// `genislik`.
					if (PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.ZEBRAMZ320)
					{
						this.clsYazdir.direkYazdirZebraMz320(TorbeLix.frmGiris.blueToothPort2, dosyaYolu, genislik);
						if (this.chkCiftNusha.Checked)
						{
							this.clsYazdir.direkYazdirZebraMz320(TorbeLix.frmGiris.blueToothPort2, dosyaYolu, genislik);
						}
					}
					else if (PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.QSPRINTER)
					{
						this.clsYazdir.direkYazdirQSPRINTER(TorbeLix.frmGiris.blueToothPort2, dosyaYolu, genislik);
						if (this.chkCiftNusha.Checked)
						{
							this.clsYazdir.direkYazdirQSPRINTER(TorbeLix.frmGiris.blueToothPort2, dosyaYolu, genislik);
							return;
						}
					}
					else
					{
						this.clsYazdir.direkYazdir0(TorbeLix.frmGiris.blueToothPort2, dosyaYolu, genislik);
						if (this.chkCiftNusha.Checked)
						{
							this.clsYazdir.direkYazdir0(TorbeLix.frmGiris.blueToothPort2, dosyaYolu, genislik);
							return;
						}
					}
				}
			}
			else if (TorbeLix.frmGiris.yazdirmaTipi == "1")
			{
				if (PlasiyerBilgileri.dil == PlasiyerBilgileri.dilSecenekleri.NL || PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.PIDION1300 || PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.PIDION1500)
				{
					this.clsYazdir.YazdirPidion1300(dosyaYolu, this.txtEvrakSeri.Text, this.txtEvrakSira.Text, 0f, 0f);
					if (this.chkCiftNusha.Checked)
					{
						this.clsYazdir.YazdirPidion1300(dosyaYolu, this.txtEvrakSeri.Text, this.txtEvrakSira.Text, 0f, 0f);
						return;
					}
				}
				else
				{
					// Print type 1 sends the file through `direkYazdir1` with the second port and
					// the radio-button width.
					this.clsYazdir.direkYazdir1(TorbeLix.frmGiris.blueToothPort2, dosyaYolu, genislik);
					if (this.chkCiftNusha.Checked)
					{
						this.clsYazdir.direkYazdir1(TorbeLix.frmGiris.blueToothPort2, dosyaYolu, genislik);
						return;
					}
				}
			}
			else if (TorbeLix.frmGiris.yazdirmaTipi == "2")
			{
				if (PlasiyerBilgileri.dil == PlasiyerBilgileri.dilSecenekleri.NL || PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.PIDION1300 || PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.PIDION1500)
				{
					this.clsYazdir.YazdirPidion1300(dosyaYolu, this.txtEvrakSeri.Text, this.txtEvrakSira.Text, 0f, 0f);
					if (this.chkCiftNusha.Checked)
					{
						this.clsYazdir.YazdirPidion1300(dosyaYolu, this.txtEvrakSeri.Text, this.txtEvrakSira.Text, 0f, 0f);
						return;
					}
				}
				else
				{
					// Print type 2 sends the file through `direkYazdir2` with the same port and
					// width.
					this.clsYazdir.direkYazdir2(TorbeLix.frmGiris.blueToothPort2, dosyaYolu, genislik);
					if (this.chkCiftNusha.Checked)
					{
						this.clsYazdir.direkYazdir2(TorbeLix.frmGiris.blueToothPort2, dosyaYolu, genislik);
						return;
					}
				}
			}
			else if (TorbeLix.frmGiris.yazdirmaTipi == "3")
			{
				if (PlasiyerBilgileri.dil == PlasiyerBilgileri.dilSecenekleri.NL || PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.PIDION1300 || PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.PIDION1500)
				{
					this.clsYazdir.YazdirPidion1300(dosyaYolu, this.txtEvrakSeri.Text, this.txtEvrakSira.Text, 0f, 0f);
					if (this.chkCiftNusha.Checked)
					{
						this.clsYazdir.YazdirPidion1300(dosyaYolu, this.txtEvrakSeri.Text, this.txtEvrakSira.Text, 0f, 0f);
						return;
					}
				}
				else
				{
					// Print type 3 passes only the file and port; `genislik` is not used by this
					// call.
					this.clsYazdir.YazdirCasio(dosyaYolu, TorbeLix.frmGiris.blueToothPort2);
					if (this.chkCiftNusha.Checked)
					{
						this.clsYazdir.YazdirCasio(dosyaYolu, TorbeLix.frmGiris.blueToothPort2);
						return;
					}
				}
			}
			else if (TorbeLix.frmGiris.yazdirmaTipi == "4")
			{
				if (PlasiyerBilgileri.dil == PlasiyerBilgileri.dilSecenekleri.NL || PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.PIDION1300 || PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.PIDION1500)
				{
					this.clsYazdir.YazdirPidion1300(dosyaYolu, this.txtEvrakSeri.Text, this.txtEvrakSira.Text, 0f, 0f);
					if (this.chkCiftNusha.Checked)
					{
						this.clsYazdir.YazdirPidion1300(dosyaYolu, this.txtEvrakSeri.Text, this.txtEvrakSira.Text, 0f, 0f);
						return;
					}
				}
				else
				{
					// Print type 4 uses `YazdirPidion1300` in both branches, so the printer type
					// makes no difference there.
					this.clsYazdir.YazdirPidion1300(dosyaYolu, this.txtEvrakSeri.Text, this.txtEvrakSira.Text, 0f, 0f);
					if (this.chkCiftNusha.Checked)
					{
						this.clsYazdir.YazdirPidion1300(dosyaYolu, this.txtEvrakSeri.Text, this.txtEvrakSira.Text, 0f, 0f);
					}
				}
			}
		}
		#endregion
	}
}
