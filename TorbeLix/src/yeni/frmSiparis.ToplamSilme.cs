/*
 * Prices stock lines, loads campaign rows, totals the basket with its document-level discounts,
 * deletes basket lines and collection entries, and refreshes data when the main tab changes.
 * siparisToplamlariHesapla sums the STOKHAR and STOKHAR_KAMPANYA tables of the shared DataSet ds,
 * fills the total text boxes and then calls btnEvrakIskontoHesapla_Click. That handler reads those
 * same boxes back, so the text boxes carry the state between the two methods. btnSil_Click and
 * btnUrunSil_Click delete a basket row together with one linked campaign row and commit both
 * tables. Each database method opens its own SqlCeConnection on frmGiris.ceConnStringSirket.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using Microsoft.WindowsCE.Forms;
using TorbeLix;

namespace TorbeLix.yeni
{
	public partial class frmSiparis : System.Windows.Forms.Form
	{
		/// <summary>
		/// Returns the list price for a stock item and unit, net of tax and multiplied by parite.
		/// The list is chosen by fiyatListesiTipi; the customer's own row comes before the general
		/// (MUSTERIKODU='0') one.
		/// </summary>
		private float fiyatBul(string stokKodu, string birimKodu, string musteriKodu)
		{
			string sorgu="";
			float fiyat=0;
			// When no row matches, kdvdahil stays false, so the zero price goes through the plain
			// parite branch and 0 is returned.
			bool kdvdahil=false;

			sorgu = "SELECT FIYAT, KDVDAHIL FROM STOK_FIYAT_LISTELERI WHERE STOKKODU=@stokKodu AND BIRIMLER=@birimKodu AND TIPI='" + fiyatListesiTipi.ToString() + "' AND (MUSTERIKODU='0' OR MUSTERIKODU=@musteriKodu) ORDER BY MUSTERIKODU DESC";

			SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
			SqlCeDataReader dr;

			try
			{
				conn.Open();
				SqlCeCommand cmd = new SqlCeCommand(sorgu, conn);
				cmd.Parameters.AddWithValue("@stokKodu", stokKodu ?? "");
				cmd.Parameters.AddWithValue("@birimKodu", birimKodu ?? "");
				cmd.Parameters.AddWithValue("@musteriKodu", musteriKodu ?? "");
				dr = cmd.ExecuteReader();
				// Only the first matching row is read: the customer's own row when there is one,
				// else the MUSTERIKODU='0' row.
				if(dr.Read())
				{
					// Both values are parsed from the reader's text, so a value that does not
					// parse jumps to the catch block and gives 0.
					fiyat = float.Parse(dr["FIYAT"].ToString());
					kdvdahil = bool.Parse(dr["KDVDAHIL"].ToString());
				}
				dr.Close();
				conn.Close();
				// The price is treated as gross of the percentage in stokBilgileri[10]; for
				// example, 118 with KDVDAHIL true and a rate of 18 gives 118 / 1.18 = 100, which
				// is then multiplied by parite.
				if(kdvdahil)
					fiyat = (fiyat/((100+float.Parse(stokBilgileri[10]))/100))*parite;
				else
					fiyat = fiyat*parite;
			}
			catch
			{
				conn.Close();
				// Any failure (opening, the query, parsing or reading stokBilgileri) also returns
				// 0, so callers cannot tell a failure from a missing price.
				fiyat = 0;
			}
			return fiyat;
		}
		/// <summary>
		/// Returns eight strings in fixed slots: product stock code, quantity, unit, category code,
		/// gift stock code, gift quantity, gift unit and discount. When no row matches or anything
		/// fails, every slot is "" rather than null, so callers can compare the slots against the
		/// empty string.
		/// </summary>
		private string[] kampanyaBilgileriniYukle(int kampanyaID)
		{
			string[] kampanyaBilgileri = new string[8];
			SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);

			try
			{
				conn.Open();
				string sorgu = "SELECT ID, STOKKODUURUN AS STOKKODU, MIKTARURUN AS MIKTAR, BIRIMURUNADI AS BIRIMKODU, KATEGORIKODU, STOKKODUHEDIYE, BIRIMHEDIYEADI AS BIRIMKODUHEDIYE, MIKTARHEDIYE, ISKONTO FROM KAMPANYALAR WHERE ID='" + kampanyaID + "'";

				// Only the first returned row is used.
				SqlCeDataReader dr = new SqlCeCommand(sorgu, conn).ExecuteReader();

				if(dr.Read())
				{
					kampanyaBilgileri[0] = dr["STOKKODU"].ToString();
					kampanyaBilgileri[1] = dr["MIKTAR"].ToString();
					kampanyaBilgileri[2] = dr["BIRIMKODU"].ToString();
					kampanyaBilgileri[3] = dr["KATEGORIKODU"].ToString();
					kampanyaBilgileri[4] = dr["STOKKODUHEDIYE"].ToString();
					kampanyaBilgileri[5] = dr["MIKTARHEDIYE"].ToString();
					kampanyaBilgileri[6] = dr["BIRIMKODUHEDIYE"].ToString();
					kampanyaBilgileri[7] = dr["ISKONTO"].ToString();
				}
				else
				{
					kampanyaBilgileri[0] = "";
					kampanyaBilgileri[1] = "";
					kampanyaBilgileri[2] = "";
					kampanyaBilgileri[3] = "";
					kampanyaBilgileri[4] = "";
					kampanyaBilgileri[5] = "";
					kampanyaBilgileri[6] = "";
					kampanyaBilgileri[7] = "";
				}
				conn.Close();
			}
			catch
			{
				conn.Close();
				kampanyaBilgileri[0] = "";
				kampanyaBilgileri[1] = "";
				kampanyaBilgileri[2] = "";
				kampanyaBilgileri[3] = "";
				kampanyaBilgileri[4] = "";
				kampanyaBilgileri[5] = "";
				kampanyaBilgileri[6] = "";
				kampanyaBilgileri[7] = "";
			}
			return kampanyaBilgileri;
		}
		/// <summary>
		/// Applies up to three document-level discount percentages in cascade, each one on what the
		/// previous one left. For example, a subtotal of 1000 with 10, 5 and 2 percent gives 100,
		/// then 45 of 900, then 17.1 of 855, so 837.9 remains and 162.1 is discounted.
		/// </summary>
		private void btnEvrakIskontoHesapla_Click(object sender, System.EventArgs e)
		{
			float iskonto1=0, iskonto2=0, iskonto3=0, tutar=0.0f, f_iskonto1=0.0f;
			float ayIskontOran = 1;

			// The boxes must hold parseable numbers; text that does not parse throws here, because
			// nothing in this handler catches it.
			f_iskonto1 = float.Parse(txtGenelIskontoYuzde1.Text)/100f;
			iskonto2 = float.Parse(txtGenelIskontoYuzde2.Text)/100f;
			iskonto3 = float.Parse(txtGenelIskontoYuzde3.Text)/100f;

			if (PlasiyerBilgileri.evrakAltiIskontoLimiti)
			{
				// The limits are whole percentages compared as fractions, so with a limit of 15 a
				// typed 20 is lowered to 0.15 and the box is rewritten to 15.
				if (PlasiyerBilgileri.evrakAltiIsk1Limiti/100f < f_iskonto1)
				{
					f_iskonto1 = PlasiyerBilgileri.evrakAltiIsk1Limiti/100f;
					txtGenelIskontoYuzde1.Text = PlasiyerBilgileri.evrakAltiIsk1Limiti.ToString();
				}
				if (PlasiyerBilgileri.evrakAltiIsk2Limiti/100f < iskonto2)
				{
					iskonto2 = PlasiyerBilgileri.evrakAltiIsk2Limiti/100f;
					txtGenelIskontoYuzde2.Text = PlasiyerBilgileri.evrakAltiIsk2Limiti.ToString();
				}
				if (PlasiyerBilgileri.evrakAltiIsk3Limiti/100f < iskonto3)
				{
					iskonto3 = PlasiyerBilgileri.evrakAltiIsk3Limiti/100f;
					txtGenelIskontoYuzde3.Text = PlasiyerBilgileri.evrakAltiIsk3Limiti.ToString();
				}
			}

			// txtGeciciAraToplam must already hold the subtotal, as set by
			// siparisToplamlariHesapla, before this runs. It keeps that base below (only
			// reformatted), so pressing the button again starts from the same subtotal.
			tutar = float.Parse(txtGeciciAraToplam.Text);
			iskonto1 = tutar * f_iskonto1;
			tutar -= iskonto1;
			// iskonto2 and iskonto3 hold the rate before these lines and the amount after them.
			iskonto2 = tutar * iskonto2;
			tutar -= iskonto2;
			iskonto3 = tutar * iskonto3;
			tutar -= iskonto3;

			txtGenelIskonto1.Text = clsFormat.altFiyatCevir(iskonto1);
			txtGenelIskonto2.Text = clsFormat.altFiyatCevir(iskonto2);
			txtGenelIskonto3.Text = clsFormat.altFiyatCevir(iskonto3);

			// The subtotal box is only reparsed and reformatted, and its foreign-currency copy is
			// recomputed from it with parite.
			txtGeciciAraToplam.Text = clsFormat.altFiyatCevir(float.Parse(txtGeciciAraToplam.Text));
			txtGeciciAraToplamDoviz.Text = clsFormat.altFiyatCevir(float.Parse(txtGeciciAraToplam.Text)*parite);

			txtGenelIskontoToplam.Text = clsFormat.altFiyatCevir(iskonto1 + iskonto2 + iskonto3);
			txtSiparisAltiiskontoToplam.Text = clsFormat.altFiyatCevir(iskonto1 + iskonto2 + iskonto3);
			txtSiparisAltiiskontoToplamDoviz.Text = clsFormat.altFiyatCevir((iskonto1 + iskonto2 + iskonto3)*parite);

			// Ratio of the discounted amount to the line-discounted subtotal left in
			// txtIskontoluAraToplam by siparisToplamlariHesapla. With 837.9 over 1000 it is
			// 0.8379, and the VAT and grand totals below are scaled by that ratio.
			ayIskontOran = tutar/float.Parse(txtIskontoluAraToplam.Text);

			txtEvrakIskontoluAraToplam.Text = clsFormat.altFiyatCevir(tutar);
			txtEvrakIskontoluKdvToplam.Text = clsFormat.altFiyatCevir(float.Parse(txtIskontoluKdvToplam.Text)*ayIskontOran);
			txtEvrakIskontoluGenelToplam.Text = clsFormat.altFiyatCevir(float.Parse(txtIskontoluGenelToplam.Text)*ayIskontOran);

			// These assignments replace the main totals that siparisToplamlariHesapla wrote with
			// their document-discounted values.
			txtAraToplam.Text = clsFormat.altFiyatCevir(tutar);
			txtKdvToplam.Text = clsFormat.altFiyatCevir(float.Parse(txtIskontoluKdvToplam.Text)*ayIskontOran);
			txtGenelToplam.Text = clsFormat.altFiyatCevir(float.Parse(txtIskontoluGenelToplam.Text)*ayIskontOran);

			txtAraToplamDoviz.Text = clsFormat.altFiyatCevir(tutar*parite);
			txtKdvToplamDoviz.Text = clsFormat.altFiyatCevir(float.Parse(txtIskontoluKdvToplam.Text)*ayIskontOran*parite);
			txtGenelToplamDoviz.Text = clsFormat.altFiyatCevir(float.Parse(txtIskontoluGenelToplam.Text)*ayIskontOran*parite);
		}
		/// <summary>
		/// Sums the basket and campaign rows into undiscounted, VAT, grand and line-discount
		/// totals. It restores stored document discounts from the master record and ends by running
		/// the document-discount calculation on the results.
		/// </summary>
		private void siparisToplamlariHesapla()
		{
			float iskontosuzToplam=0, kdvToplam=0, araToplam=0, satiriskonto=0, evrakiskonto=0, genelToplam=0, satirIskontoToplam=0, evrakIskonto1=0, evrakIskonto2=0, evrakIskonto3=0;
			float siparisAltiIskontoToplam=0, evrakIskonto1Toplam=0, evrakIskonto2Toplam=0, evrakIskonto3Toplam=0, evrakIskontoToplam=0;
			float ayIskontOran=0, ayIskontoluKdvToplam=0, ayIskontoluGenelToplam=0;

			foreach(DataRow dr1 in  ds.Tables["STOKHAR"].Rows)
			{
				// Rows with STOKKODU "0" are kept out of the item totals; only their GENELTOPLAM
				// goes to siparisAltiIskontoToplam.
				if(dr1["STOKKODU"].ToString() != "0")
				{
					iskontosuzToplam += float.Parse(dr1["ISKONTOSUZARATOPLAM"].ToString());
					satirIskontoToplam += float.Parse(dr1["ISKONTOSUZKDVTOPLAMI"].ToString());
					kdvToplam += float.Parse(dr1["KDVTOPLAMI"].ToString());
					genelToplam += float.Parse(dr1["GENELTOPLAM"].ToString());
					// The line discount is the sum of the five discount amount columns of the row.
					satiriskonto += float.Parse(dr1["ISKONTO1TUTAR"].ToString()) + float.Parse(dr1["ISKONTO2TUTAR"].ToString()) + float.Parse(dr1["ISKONTO3TUTAR"].ToString()) + float.Parse(dr1["ISKONTO4TUTAR"].ToString()) + float.Parse(dr1["ISKONTOMTUTAR"].ToString());
				}
				else
				{
					siparisAltiIskontoToplam += float.Parse(dr1["GENELTOPLAM"].ToString());
				}
			}
			// Campaign rows are totalled by exactly the same rules as the basket rows.
			foreach(DataRow dr2 in  ds.Tables["STOKHAR_KAMPANYA"].Rows)
			{
				if(dr2["STOKKODU"].ToString() != "0")
				{
					iskontosuzToplam += float.Parse(dr2["ISKONTOSUZARATOPLAM"].ToString());
					satirIskontoToplam += float.Parse(dr2["ISKONTOSUZKDVTOPLAMI"].ToString());
					kdvToplam += float.Parse(dr2["KDVTOPLAMI"].ToString());
					genelToplam += float.Parse(dr2["GENELTOPLAM"].ToString());

					satiriskonto += float.Parse(dr2["ISKONTO1TUTAR"].ToString()) + float.Parse(dr2["ISKONTO2TUTAR"].ToString()) + float.Parse(dr2["ISKONTO3TUTAR"].ToString()) + float.Parse(dr2["ISKONTO4TUTAR"].ToString()) + float.Parse(dr2["ISKONTOMTUTAR"].ToString());
				}
				else
				{
					siparisAltiIskontoToplam += float.Parse(dr2["GENELTOPLAM"].ToString());
				}
			}

			// For example, an undiscounted total of 1200 with 200 of line discounts gives a
			// subtotal of 1000.
			araToplam = iskontosuzToplam - (satiriskonto + evrakiskonto);

			ayIskontOran = clsEvraklar.evrakMasterOkuFl(evrakSeri, evrakSira, tipi, evrakTipi, tabloMaster, "ARATOPLAM");
			ayIskontoluKdvToplam = clsEvraklar.evrakMasterOkuFl(evrakSeri, evrakSira, tipi, evrakTipi, tabloMaster, "KDVTUTARI");
			ayIskontoluGenelToplam = clsEvraklar.evrakMasterOkuFl(evrakSeri, evrakSira, tipi, evrakTipi, tabloMaster, "GENELTOPLAM");

			txtiskontosuzToplam.Text = clsFormat.altFiyatCevir(iskontosuzToplam);
			txtIskontosuzToplamDoviz.Text = clsFormat.altFiyatCevir(iskontosuzToplam*parite);

			txtAraToplam.Text = clsFormat.altFiyatCevir(araToplam);
			txtKdvToplam.Text = clsFormat.altFiyatCevir(kdvToplam);
			txtGenelToplam.Text = clsFormat.altFiyatCevir(genelToplam);

			txtAraToplamDoviz.Text = clsFormat.altFiyatCevir(araToplam * parite);
			txtKdvToplamDoviz.Text = clsFormat.altFiyatCevir(kdvToplam * parite);
			txtGenelToplamDoviz.Text = clsFormat.altFiyatCevir(genelToplam * parite);

			// The ISKONTO1-3 values go to the percentage boxes and the ISKONTOnTOPLAM values go to
			// the amount boxes, all for the current series, sequence and document type.
			evrakIskonto1Toplam = clsEvraklar.evrakMasterOkuFl(evrakSeri, evrakSira, tipi, evrakTipi, tabloMaster, "ISKONTO1");
			evrakIskonto2Toplam = clsEvraklar.evrakMasterOkuFl(evrakSeri, evrakSira, tipi, evrakTipi, tabloMaster, "ISKONTO2");
			evrakIskonto3Toplam = clsEvraklar.evrakMasterOkuFl(evrakSeri, evrakSira, tipi, evrakTipi, tabloMaster, "ISKONTO3");
			evrakIskonto1 = clsEvraklar.evrakMasterOkuFl(evrakSeri, evrakSira, tipi, evrakTipi, tabloMaster, "ISKONTO1TOPLAM");
			evrakIskonto2 = clsEvraklar.evrakMasterOkuFl(evrakSeri, evrakSira, tipi, evrakTipi, tabloMaster, "ISKONTO2TOPLAM");
			evrakIskonto3 = clsEvraklar.evrakMasterOkuFl(evrakSeri, evrakSira, tipi, evrakTipi, tabloMaster, "ISKONTO3TOPLAM");
			evrakIskontoToplam = clsEvraklar.evrakMasterOkuFl(evrakSeri, evrakSira, tipi, evrakTipi, tabloMaster, "EVRAKISKONTOTOPLAMI");

			// A stored zero leaves the box as it is, so a percentage already typed survives; a
			// nonzero stored value overwrites it.
			if(evrakIskonto1Toplam!=0)
				txtGenelIskontoYuzde1.Text = evrakIskonto1Toplam.ToString();
			if(evrakIskonto2Toplam!=0)
				txtGenelIskontoYuzde2.Text = evrakIskonto2Toplam.ToString();
			if(evrakIskonto3Toplam!=0)
				txtGenelIskontoYuzde3.Text = evrakIskonto3Toplam.ToString();

			if(evrakIskonto1!=0)
				txtGenelIskonto1.Text = clsFormat.altFiyatCevir(evrakIskonto1);
			if(evrakIskonto2!=0)
				txtGenelIskonto2.Text = clsFormat.altFiyatCevir(evrakIskonto2);
			if(evrakIskonto3!=0)
				txtGenelIskonto3.Text = clsFormat.altFiyatCevir(evrakIskonto3);
			txtGenelIskontoToplam.Text = clsFormat.altFiyatCevir(evrakIskonto1 + evrakIskonto2 + evrakIskonto3);

			txtSatiriskontoToplam.Text = clsFormat.altFiyatCevir(satiriskonto);
			txtSatiriskontoToplamDoviz.Text = clsFormat.altFiyatCevir(satiriskonto * parite);

			txtSiparisAltiiskontoToplam.Text = clsFormat.altFiyatCevir(evrakIskontoToplam);
			txtSiparisAltiiskontoToplamDoviz.Text = clsFormat.altFiyatCevir(evrakIskontoToplam * parite);
			// The temporary subtotal leaves out the total of the STOKKODU "0" rows and is the base
			// that the document discounts start from.
			txtGeciciAraToplam.Text = clsFormat.altFiyatCevir(araToplam-siparisAltiIskontoToplam);
			txtGeciciAraToplamDoviz.Text = clsFormat.altFiyatCevir((araToplam-siparisAltiIskontoToplam) * parite);

			// These boxes keep the totals from before the document discount; the handler called
			// below divides by the first and scales the other two.
			txtIskontoluAraToplam.Text = clsFormat.altFiyatCevir(araToplam);
			txtIskontoluKdvToplam.Text = clsFormat.altFiyatCevir(kdvToplam);
			txtIskontoluGenelToplam.Text = clsFormat.altFiyatCevir(genelToplam);

			// This call must come after every box above is filled, because the handler parses them
			// and then overwrites the main totals and the discount amount boxes.
			btnEvrakIskontoHesapla_Click(btnEvrakIskontoHesapla, System.EventArgs.Empty);
		}
		/// <summary>
		/// Tab 1 binds the basket and focuses barcode or stock-code entry depending on cbSeriOkuma.
		/// Tab 3 binds the long list, tab 4 loads campaigns, tab 5 recalculates totals and tab 6
		/// reloads collections; other tabs do nothing.
		/// </summary>
		private void tcAna_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(tcAna.SelectedIndex == 1)
			{
				if(cbSeriOkuma.Checked)
				{
					txtBarkod.SelectAll();
					txtBarkod.Focus();
				}
				else
				{
					txtStokKodu.SelectAll();
					txtStokKodu.Focus();
				}
				dgSepet.DataSource = ds.Tables["STOKHAR"];
			}
			else if(tcAna.SelectedIndex == 3)
			{
				dgUzunListe.DataSource = ds.Tables["STOKHAR"];
			}
			else if(tcAna.SelectedIndex == 4)
			{
				kazanilanKampanyalar();
			}
			else if(tcAna.SelectedIndex == 5)
			{
				this.siparisToplamlariHesapla();
			}
			else if(tcAna.SelectedIndex == 6)
			{
				tahsilatListele(evrakSeri, evrakSira);
			}
		}
		private void btnSil_Click(object sender, System.EventArgs e)
		{
			if(dgSepet.VisibleRowCount > 0)
			{
				int rowno = dgSepet.CurrentCell.RowNumber;
				string stokkodu = dgSepet[rowno, 1].ToString();
				string id = dgSepet[rowno, 0].ToString();
				if (MessageBox.Show("Seçili ürünü silmek istediğinizden eminmisiniz ?",
					"Ürün Sil", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					foreach (DataRow dr in ds.Tables["STOKHAR"].Rows)
					{
						// SIRANO is read before Delete, because the fields of a deleted row can no
						// longer be read.
						string sira = dr["SIRANO"].ToString();
						if (dr["ID"].ToString() == id)
						{
							dr.Delete();
							foreach (DataRow dr2 in ds.Tables["STOKHAR_KAMPANYA"].Rows)
							{
								string aciklama = dr2["ACIKLAMA"].ToString();
								if (aciklama.IndexOf(';') != -1)
								{
									string[] parcala = aciklama.Split(new char[] { ';' });
									if (parcala[1] == sira && parcala[2] == stokkodu)
									{
										dr2.Delete();
										break;
									}
								}
							}
							// The loop stops right after deleting, since deleting a newly added
							// row removes it from Rows and the enumeration could not continue.
							break;
						}
					}
                    // AcceptChanges commits the deletions, so rows marked as deleted leave the
                    // tables and the bound grids.
                    ds.Tables["STOKHAR_KAMPANYA"].AcceptChanges();
					ds.Tables["STOKHAR"].AcceptChanges();
					// ustBilgiKilitDurumu gets true while rows remain in the grid and false once
					// the last one has been removed.
					if (dgSepet.VisibleRowCount > 0)
					{
						ustBilgiKilitDurumu(true);
					}
					else
					{
						ustBilgiKilitDurumu(false);
					}
				}
			}
		}
		/// <summary>
		/// Does the same deletion as btnSil_Click, but takes the selected row from the long-list
		/// grid dgUzunListe.
		/// </summary>
		private void btnUrunSil_Click(object sender, System.EventArgs e)
		{
			if(dgUzunListe.VisibleRowCount > 0)
			{
				int rowno = dgUzunListe.CurrentCell.RowNumber;
				string stokkodu = dgUzunListe[rowno, 1].ToString();
				string id = dgUzunListe[rowno, 0].ToString();
				if (MessageBox.Show("Seçili ürünü silmek istediğinizden eminmisiniz ?",
					"Ürün Sil", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					foreach (DataRow dr in ds.Tables["STOKHAR"].Rows)
					{
						string sira = dr["SIRANO"].ToString();
						if (dr["ID"].ToString() == id)
						{
							dr.Delete();
							foreach (DataRow dr2 in ds.Tables["STOKHAR_KAMPANYA"].Rows)
							{
								string aciklama = dr2["ACIKLAMA"].ToString();
								if (aciklama.IndexOf(';') != -1)
								{
									string[] parcala = aciklama.Split(new char[] { ';' });
									if (parcala[1] == sira && parcala[2] == stokkodu)
									{
										dr2.Delete();
										break;
									}
								}
							}
							break;
						}
					}
					ds.Tables["STOKHAR_KAMPANYA"].AcceptChanges();
					ds.Tables["STOKHAR"].AcceptChanges();
					if (dgUzunListe.VisibleRowCount > 0)
					{
						ustBilgiKilitDurumu(true);
					}
					else
					{
						ustBilgiKilitDurumu(false);
					}
				}
			}
		}
		/// <summary>
		/// Loads the selected basket row into the entry fields for editing, and sets insertUpdate
		/// to "UPDATE" and dataTableSatirID to the row's ID.
		/// </summary>
		private void btnDuzenle_Click(object sender, System.EventArgs e)
		{
			if(dgSepet.VisibleRowCount > 0)
			{
				insertUpdate = "UPDATE";
				int rowno = dgSepet.CurrentCell.RowNumber;
				string id = dgSepet[rowno, 0].ToString();

				// Rows.Find needs a primary key on STOKHAR; if no row has that ID, it returns null
				// and the reads below throw.
				DataRow dr = ds.Tables["STOKHAR"].Rows.Find(id);

				dataTableSatirID = id;
				stokBilgileriniYukle(dr["STOKKODU"].ToString());
				txtStokKodu.Text = dr["STOKKODU"].ToString();
				txtKdv.Text = dr["KDVORANI"].ToString();
				birimYukle(dr["STOKKODU"].ToString(), dr["BIRIMKODU"].ToString());
				txtSatirAciklama.Text = dr["ACIKLAMA"].ToString();
				txtMiktar.Text = clsFormat.miktarCevir(dr["MIKTAR"].ToString());
				float fiyat = _float.Parse(dr["FIYAT"].ToString());
				float nFiyat = _float.Parse(dr["FIYAT"].ToString());
				txtFiyat.Text = clsFormat.fiyatCevir(fiyat);
				txtIskonto1.Text = clsFormat.sayiCevir(dr["ISKONTO1"].ToString(), 2);
				txtIskonto2.Text = clsFormat.sayiCevir(dr["ISKONTO2"].ToString(), 2);
				txtIskonto3.Text = clsFormat.sayiCevir(dr["ISKONTO3"].ToString(), 2);
				txtIskonto4.Text = clsFormat.sayiCevir(dr["ISKONTO4"].ToString(), 2);
				txtIskonto5.Text = clsFormat.sayiCevir(dr["ISKONTOM"].ToString(), 2);

				// The net price applies the five rates in cascade, using the values formatted into
				// the boxes; for example, 100 with 10 and 5 gives 90 and then 85.5.
				nFiyat = nFiyat - (nFiyat * _float.Parse(txtIskonto1.Text) / 100);
				nFiyat = nFiyat - (nFiyat * _float.Parse(txtIskonto2.Text) / 100);
				nFiyat = nFiyat - (nFiyat * _float.Parse(txtIskonto3.Text) / 100);
				nFiyat = nFiyat - (nFiyat * _float.Parse(txtIskonto4.Text) / 100);
				nFiyat = nFiyat - (nFiyat * _float.Parse(txtIskonto5.Text) / 100);
				txtNetFiyat.Text = clsFormat.fiyatCevir(nFiyat);

				if(PlasiyerBilgileri.ikinciBirim)
				{
					if(dr["BIRIMTIPI"].ToString()=="KOLI")
						cbKoliAdet.Checked = true;
					else
						cbKoliAdet.Checked = false;
					txtMiktar2.Text = clsFormat.miktarCevir(dr["MIKTAR2"].ToString());
				}
				if((PlasiyerBilgileri.iskontoyaMudahale))
				{
					txtIskonto1.SelectAll();
					txtIskonto1.Focus();
				}
				else
				{
					txtMiktar.SelectAll();
					txtMiktar.Focus();
				}
			}
		}
		/// <summary>
		/// Reloads the collection entries of one document into ds's TAHSILAT table, binds them to
		/// dgTahsilat and shows the customer balance.
		/// </summary>
		private void tahsilatListele(string evrakSeri_, string evrakSira_)
		{
			try
			{
				// The catch covers the first call, when TAHSILAT is not yet in the DataSet and
				// Tables returns null.
				ds.Tables["TAHSILAT"].Clear();
			}
			catch
			{
			}

			SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
			// Nothing catches errors here, so a failure to open the connection or fill the table
			// reaches the caller.
			conn.Open();
			SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM CARIHAREKETLER WHERE EVRAKTIPI='TAHSILAT' AND EVRAKSERI=@evrakSeri AND EVRAKSIRANO=@evrakSira", conn);
			cmd.Parameters.AddWithValue("@evrakSeri", evrakSeri_ ?? "");
			cmd.Parameters.AddWithValue("@evrakSira", evrakSira_ ?? "");
			SqlCeDataAdapter da = new SqlCeDataAdapter(cmd);
			da.Fill(ds, "TAHSILAT");
			dgTahsilat.DataSource = ds.Tables["TAHSILAT"];
			conn.Close();
			lblBakiye.Text = clsFormat.altFiyatCevir(clsMusteri.bakiyeHesapla(musteriKodu)) + " " + cariDovizTipi;
		}
		private void txtEvrakSeri_TextChanged(object sender, System.EventArgs e)
		{
			// Every edit of the series recomputes the next sequence number and updates both
			// evrakSeri and evrakSira.
			evrakSeri = txtEvrakSeri.Text;
			txtEvrakSira.Text = clsEvraklar.evrakSiraNumaramiz(txtEvrakSeri.Text, tabloMaster, evrakTipi, evrakTipi, "NORMAL").ToString();
			evrakSira = txtEvrakSira.Text;
		}
		private void btnTahsilatSil_Click(object sender, System.EventArgs e)
		{
			if(dgTahsilat.VisibleRowCount == 0)
				return;
			int rowno = dgTahsilat.CurrentCell.RowNumber;
			if(MessageBox.Show("Seçili tahsilat silinsin mi ?", "Tahsilat Sil", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				// Grid columns 1 to 3 are passed as series, sequence and the value matched against
				// ACIKLAMA.
				chSil(dgTahsilat[rowno, 1].ToString(), dgTahsilat[rowno, 2].ToString(), dgTahsilat[rowno, 3].ToString(), "TAHSILAT");
			}
			// The list and balance are reloaded even when the user answers No.
			tahsilatListele(txtEvrakSeri.Text, txtEvrakSira.Text);
			bakiye = clsMusteri.bakiyeHesapla(musteriKodu);
			lblBakiye.Text = clsFormat.altFiyatCevir(bakiye) + " " + dovizBilgileri[0];
		}
		/// <summary>
		/// Deletes every CARIHAREKETLER row that matches all four values, with tipi compared
		/// against ACIKLAMA. Errors are swallowed, so the caller gets no signal of failure.
		/// </summary>
		private void chSil(string evrakSeri, string evrakSira, string tipi, string evrakTipi)
		{
			SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
			try
			{
				conn.Open();
				SqlCeCommand cmd = new SqlCeCommand("DELETE FROM CARIHAREKETLER WHERE EVRAKSERI=@evrakSeri AND EVRAKSIRANO=@evrakSira AND ACIKLAMA=@tipi AND EVRAKTIPI=@evrakTipi", conn);
				cmd.Parameters.AddWithValue("@evrakSeri", evrakSeri ?? "");
				cmd.Parameters.AddWithValue("@evrakSira", evrakSira ?? "");
				cmd.Parameters.AddWithValue("@tipi", tipi ?? "");
				cmd.Parameters.AddWithValue("@evrakTipi", evrakTipi ?? "");
				cmd.ExecuteNonQuery();
				conn.Close();
			}
			catch
			{
				conn.Close();
			}
		}
	}
}
