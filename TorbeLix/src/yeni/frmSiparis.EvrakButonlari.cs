/*
 * Handles the document-level buttons and inputs of the order form: saving collections (tahsilat),
 * printing, sending, closing and deleting a document, plus keeping dates and discounted prices in
 * step. Changing the document sequence number reloads the collection list, depots, the saved
 * document's header data, the customer and the order table, in that order. The handlers share form
 * state such as evrakSeri, evrakSira, tipi, evrakTipi, normalIade, musteriKodu, tabloDetay and
 * tabloMaster with the rest of the partial class. Database work goes through the company SQL CE
 * connection string, with ad-hoc parameterised statements run by parametreliSqlCalistir.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Web.Services;
using Microsoft.WindowsCE.Forms;

namespace TorbeLix.yeni
{
	public partial class frmSiparis : System.Windows.Forms.Form
	{
		/// <summary>
		/// Validates and stores one collection entry for the current document, warning when its due
		/// date runs past the customer's allowed payment days, then refreshes the collection list
		/// and the balance.
		/// </summary>
		private void btnTahsilatKaydet_Click(object sender, System.EventArgs e)
		{
            // Set only when the entry is new or the user agrees to overwrite an existing one of
            // the same type.
            bool tahsilatYeni = false;

			if(cmbTahsilatTipi.Text == "")
			{
				MessageBox.Show("Lütfen tahsilat tipi seçiniz!","Uyarı",MessageBoxButtons.OK,MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button1);
				cmbTahsilatTipi.Focus();
			}
			else
			{
                MessageBoxDefaultButton mID = MessageBoxDefaultButton.Button1;
                string mesaj = "";
                // Only whole days count, since TimeSpan.Days drops any partial day. lblVadeGun is
                // expected to hold an integer.
                TimeSpan vadenin = dtpTahsilatVadeTarihi.Value - dtpIslemTarihi.Value;
                int vadeninGunu = vadenin.Days;
                int musterininVadeGun = Int32.Parse(lblVadeGun.Text);
                // Example: a due date 30 days after the transaction against 20 allowed days gives
                // 10 days over; at 20 or fewer days this is zero or negative.
                int vadeAsimi = vadeninGunu - musterininVadeGun;
                if (vadeninGunu > musterininVadeGun)
                {
                    mesaj = "Vade gün aşımı " + vadeAsimi + " gün olduğundan satış tahsilat priminizi etkileyecektir.";
                    // When the term is exceeded, "No" becomes the default button so an accidental
                    // Enter does not confirm.
                    mID = MessageBoxDefaultButton.Button2;
                }
                else
                {
                    mID = MessageBoxDefaultButton.Button1;
                }
				
				// tutarOku turns unparsable text into 0, so both bad input and non-positive
				// amounts fall to the error branch.
				if(tutarOku(txtTahsilatTutar.Text) > 0)
				{
					// Cheques and promissory notes are always confirmed, because their term is
					// shown even when it is within the limit; other types ask only when the limit
					// is exceeded.
					if(cmbTahsilatTipi.Text == "CEK" || cmbTahsilatTipi.Text == "SENET")
					{
						if(MessageBox.Show("Tahsilatın vadesi " + vadeninGunu + " gündür. " + mesaj + "\nOnaylıyormusunuz ?","Uyarı",MessageBoxButtons.YesNo,MessageBoxIcon.Asterisk,mID) == DialogResult.No)
						{
							// Switches to the tab holding the due-date picker so the user can
							// correct it.
							tcTahsilat.SelectedIndex = 2;
							dtpTahsilatVadeTarihi.Focus();
							return;
						}
					}
					else
					{
                        if (vadeAsimi > 0)
                        {
                            if (MessageBox.Show(mesaj + "\nOnaylıyormusunuz ?", "Uyarı", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, mID) == DialogResult.No)
                            {
                                tcTahsilat.SelectedIndex = 2;
                                dtpTahsilatVadeTarihi.Focus();
                                return;
                            }
                        }
					}
					
					clsEvraklar chEvrak = new clsEvraklar();
					string cekSenetKodu = "";
					
					// Each collection type posts to its own cash account code from the salesperson
					// settings; any other type leaves the code empty.
					if(cmbTahsilatTipi.Text == "NAKIT")
					{
						cekSenetKodu = PlasiyerBilgileri.nakitKasaKodu;
					}
					else if(cmbTahsilatTipi.Text == "KREDIKARTI")
					{
						cekSenetKodu = PlasiyerBilgileri.krediKartiKasaKodu;
					}
					else if(cmbTahsilatTipi.Text == "CEK")
					{
						cekSenetKodu = PlasiyerBilgileri.cekKasaKodu;
					}
					else if(cmbTahsilatTipi.Text == "SENET")
					{
						cekSenetKodu = PlasiyerBilgileri.senetKasaKodu;
					}
					else if(cmbTahsilatTipi.Text == "DIGER")
					{
						cekSenetKodu = PlasiyerBilgileri.digerKasaKodu;
					}
					// An existing entry of this type on the same document is replaced only if the
					// user says Yes; otherwise nothing is saved.
					if(!clsMusteri.chVarmi(txtEvrakSeri.Text,txtEvrakSira.Text,cmbTahsilatTipi.Text,"TAHSILAT"))
					{
                        tahsilatYeni = true;
					}
					else if(MessageBox.Show("Bu evrak içerisinde daha önce " + cmbTahsilatTipi.Text + " tahsilat alınmış! güncellemek istermisiniz ?","Soru",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2) == DialogResult.Yes)
					{
                        tahsilatYeni = true;
					}
					else
					{
                        tahsilatYeni = false;
					}

                    if (tahsilatYeni)
                    {
                        int iPortfoyNo;
                        try
                        {
                            // A blank or non-numeric portfolio number is stored as 0.
                            iPortfoyNo = int.Parse(txtPortfoyNo.Text);
                        }
                        catch
                        {
                            iPortfoyNo = 0;
                        }
                        // The foreign-currency amount is the entered amount divided by the rate in
                        // dovizBilgileri[1]; for example 1000 at a rate of 2.5 gives 400.
                        clsMusteri.chKaydet(musteriKodu, dtpIslemTarihi.Value, dtpTahsilatVadeTarihi.Value, txtMakbuzNo.Text, cmbTahsilatTipi.Text, 0, _float.Parse(txtTahsilatTutar.Text), 0, "A", 1, frmGiris.plasiyerKodu, dovizBilgileri[0], Single.Parse(dovizBilgileri[1]), (Single.Parse(txtTahsilatTutar.Text) / Single.Parse(dovizBilgileri[1])), 0, 0, txtEvrakSeri.Text, txtEvrakSira.Text, txtTahsilatAciklama.Text, cekSenetKodu, iPortfoyNo, cmbOzelKod.Text, txtKesideEden.Text, txtTahsilatBanka.Text, txtTahsilatSube.Text, txtTahsilatCekNo.Text, dtpTahsilatVadeTarihi.Value, "", txtTahsilatHesapNo.Text, tahsilatID, "TAHSILAT", "NORMAL");
                        // Gives the next saved entry a new line ID.
                        tahsilatID++;
                        tahsilatListele(txtEvrakSeri.Text, txtEvrakSira.Text);
                    }

				}
				else
				{
					MessageBox.Show("Lütfen geçerli bir tutar giriniz!","Hata",MessageBoxButtons.OK,MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button1);
					txtTahsilatTutar.SelectAll();
					txtTahsilatTutar.Focus();
				}
				
				// Also runs after the invalid-amount warning, but not after the early returns from
				// a declined confirmation.
				bakiye = clsMusteri.bakiyeHesapla(musteriKodu);
				lblBakiye.Text = clsFormat.altFiyatCevir(bakiye) + " " + dovizBilgileri[0];
			}
		}
		
		/// <summary>
		/// Prints the document with the chosen template and then flags its master row as printed.
		/// </summary>
		private void btnEvrakYazdir_Click(object sender, System.EventArgs e)
		{
            bool iptalMi = false;
            clsYazdir newYazdir = new clsYazdir();
			if(cmbSablon.Text != "")
			{
				((Button)sender).Enabled = false;
				// The grouped line count is recomputed before each print so the layout uses the
				// current rows.
				faturaKacKalemGruplu = clsEvrakTek.evrakKalemSayisiGruplu(tabloDetay, evrakSeri, evrakSira, evrakTipi, tipi, normalIade);
                newYazdir.evrakOlustur(maxSatir, maxStun, maxKacKalem, uzunKarakterSayisi, kisaKarakterSayisi, evrakSeri, evrakSira, tipi, evrakTipi, normalIade, musteriKodu, tabloDetay, cmbSablon.Text, ilkSayfaBoslugu, tabloMaster,cmbComPort.Text,iptalMi,faturaKacKalemGruplu, cmbYazdirmaTipi.Text,0,0);

				SqlCeConnection yazdirYapildi = new SqlCeConnection(frmGiris.ceConnStringSirket);
				yazdirYapildi.Open();
				SqlCeCommand yazdirCmd = new SqlCeCommand("UPDATE " + tabloMaster + " SET YAZDIRILDIMI=1 WHERE EVRAKSERI=@evrakSeri AND EVRAKSIRA=@evrakSira AND EVRAKTIPI=@evrakTipi AND TIPI=@tipi AND NORMALIADE=@normalIade", yazdirYapildi);
				// Null key fields are bound as empty strings.
				yazdirCmd.Parameters.AddWithValue("@evrakSeri", (object)evrakSeri ?? "");
				yazdirCmd.Parameters.AddWithValue("@evrakSira", (object)evrakSira ?? "");
				yazdirCmd.Parameters.AddWithValue("@evrakTipi", (object)evrakTipi ?? "");
				yazdirCmd.Parameters.AddWithValue("@tipi", (object)tipi ?? "");
				yazdirCmd.Parameters.AddWithValue("@normalIade", (object)normalIade ?? "");
				yazdirCmd.ExecuteNonQuery();
				yazdirYapildi.Close();
				yazdirYapildi.Dispose();
				((Button)sender).Enabled = false;
			}
			else
			{
				MessageBox.Show("Sablon Seciniz.");
				cmbSablon.Focus();
			}
		}

        /// <summary>
        /// Sends all detail rows and then all master rows to the server; the form panel is disabled
        /// while sending and hidden when done.
        /// </summary>
        private void btnEvrakGonder_Click(object sender, System.EventArgs e)
        {
            clsIslemler iislem = new clsIslemler();
            if (iislem.baglantiVarmi(chkBaglantiDurumu.Checked))
            {
                Cursor.Current = Cursors.WaitCursor;
                panel4.Enabled = false;
                iislem.evrakDetayAktarHepsi(tabloDetay, false);
                iislem.evrakMasterAktarHepsi(tabloMaster, evrakTipi, false);
                // An invoice also has an IRSALIYEMASTER record that has to be sent.
                if (evrakTipi == "FATURA")
                {
                    iislem.evrakMasterAktarHepsi("IRSALIYEMASTER", evrakTipi, false);
                }
                Cursor.Current = Cursors.Default;
                panel4.Visible = false;
            }
        }

		private void btnEvrakKapat_Click(object sender, System.EventArgs e)
		{
            // Asks before closing only when the grid has rows that have not been saved; otherwise
            // it closes at once.
            if (dgSepet.VisibleRowCount > 0 && !evrakKaydedildiMi)
			{
                if (MessageBox.Show("Evrağın içerisine ürün eklediniz. Eğer kapatırsanız ürünler silinecek.\nOnaylıyormusunuz ?", "Soru", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					this.Close();
				}
			}
			else
			{
				this.Close();
			}
		}

		/// <summary>
		/// For a saved document, deletes it completely after checking the cancel permission and
		/// asking for confirmation; for an unsaved one, only clears the basket and its collections.
		/// </summary>
		private void btnEvrakSil_Click(object sender, System.EventArgs e)
		{
            if (evrakKaydedildiMi)
            {
                if (PlasiyerBilgileri.satisIptal)
                {
                    if (MessageBox.Show("Evrağı silmek istediğinizden eminmisiniz ?\nKaydedilmiş evrak tamamen silinecektir.", "Soru", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        SqlCeConnection stokAracHesapla = new SqlCeConnection(frmGiris.ceConnStringSirket);
                        try
                        {
                            stokAracHesapla.Open();
                            // Each detail row is read first so its stock can be given back before
                            // the row is removed.
                            SqlCeCommand dataStok2 = new SqlCeCommand("SELECT * FROM " + tabloDetay + " WHERE EVRAKSERI=@evrakSeri AND EVRAKSIRA=@evrakSira AND TIPI=@tipi AND EVRAKTIPI=@evrakTipi AND NORMALIADE=@normalIade", stokAracHesapla);
                            dataStok2.Parameters.AddWithValue("@evrakSeri", (object)evrakSeri ?? "");
                            dataStok2.Parameters.AddWithValue("@evrakSira", (object)evrakSira ?? "");
                            dataStok2.Parameters.AddWithValue("@tipi", (object)tipi ?? "");
                            dataStok2.Parameters.AddWithValue("@evrakTipi", (object)evrakTipi ?? "");
                            dataStok2.Parameters.AddWithValue("@normalIade", (object)normalIade ?? "");
                            SqlCeDataReader readerStok2 = dataStok2.ExecuteReader();
                            while (readerStok2.Read())
                            {
                                // Keeps the UI responsive while the rows are processed one by one.
                                Application.DoEvents();
                                // sqlCalistir tells a failed delete only by its result.
                                if (!clsIslemler.sqlCalistir("DELETE FROM " + tabloDetay + " WHERE ID='" + readerStok2["ID"].ToString() + "'", false))
                                {
                                    throw new Exception("Evrak satırı silinemedi.");
                                }
                                // Only invoices and dispatch notes moved goods out of the vehicle
                                // stock, so only they return the quantity. Example: 5 in the
                                // vehicle depot plus a line of 3 sets the stock to 8.
                                if (evrakTipi == "FATURA" || evrakTipi == "IRSALIYE")
                                {
                                    clsEvrakTek.aracStokgundanDus(readerStok2["STOKKODU"].ToString(), (clsEvraklar.aracStokMiktari(readerStok2["STOKKODU"].ToString(), readerStok2["DEPOKODU"].ToString()) + float.Parse(readerStok2["MIKTAR"].ToString())),readerStok2["DEPOKODU"].ToString());
                                    
                                }
                            }
                            readerStok2.Close();
                            stokAracHesapla.Close();

                            // Master and account records go after the detail rows; no transaction
                            // wraps these statements, so anything removed before an error stays
                            // removed, as the error message says.
                            if (evrakTipi == "FATURA")
                            {
                                // An invoice carries its own account movement and any collections
                                // made on it, plus both the dispatch and invoice master rows.
                                parametreliSqlCalistir("DELETE FROM CARIHAREKETLER WHERE EVRAKSERI=@p0 AND EVRAKSIRANO=@p1 AND NORMALIADE=@p2 AND EVRAKTIPI=@p3", txtEvrakSeri.Text, txtEvrakSira.Text, normalIade, evrakTipi);
                                parametreliSqlCalistir("DELETE FROM CARIHAREKETLER WHERE EVRAKSERI=@p0 AND EVRAKSIRANO=@p1 AND NORMALIADE=@p2 AND EVRAKTIPI='TAHSILAT'", txtEvrakSeri.Text, txtEvrakSira.Text, normalIade);
                                parametreliSqlCalistir("DELETE FROM IRSALIYEMASTER WHERE EVRAKSERI=@p0 AND EVRAKSIRA=@p1 AND NORMALIADE=@p2 AND TIPI=@p3 AND EVRAKTIPI=@p4", txtEvrakSeri.Text, txtEvrakSira.Text, normalIade, tipi, evrakTipi);
                                parametreliSqlCalistir("DELETE FROM FATURAMASTER WHERE EVRAKSERI=@p0 AND EVRAKSIRA=@p1 AND NORMALIADE=@p2 AND TIPI=@p3 AND EVRAKTIPI=@p4", txtEvrakSeri.Text, txtEvrakSira.Text, normalIade, tipi, evrakTipi);
                            }
                            else if (evrakTipi == "IRSALIYE")
                            {
                                parametreliSqlCalistir("DELETE FROM IRSALIYEMASTER WHERE EVRAKSERI=@p0 AND EVRAKSIRA=@p1 AND NORMALIADE=@p2 AND TIPI=@p3 AND EVRAKTIPI=@p4", txtEvrakSeri.Text, txtEvrakSira.Text, normalIade, tipi, evrakTipi);
                            }
                            else if (evrakTipi == "SIPARIS")
                            {
                                parametreliSqlCalistir("DELETE FROM SIPARISMASTER WHERE EVRAKSERI=@p0 AND EVRAKSIRA=@p1 AND NORMALIADE=@p2 AND TIPI=@p3 AND EVRAKTIPI=@p4", txtEvrakSeri.Text, txtEvrakSira.Text, normalIade, tipi, evrakTipi);
                            }
                            
                            this.Close();
                        }
                        catch
                        {
                            // Any failure, including the throw above, ends up here and the form
                            // stays open.
                            stokAracHesapla.Close();
                            MessageBox.Show("Evrak silinirken hata oluştu! Evrak tamamen silinemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Üzgünüm.. evrak silmek için yetkiniz yok.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                if (MessageBox.Show("Evrak temizlensin mi ?", "Soru", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // Unsaved lines live only in the dataset table, so clearing it and re-binding
                    // the grid removes them; the totals are then recomputed.
                    ds.Tables["STOKHAR"].Clear();
                    dgSepet.DataSource = ds.Tables["STOKHAR"];
                    siparisToplamlariHesapla();
                    // Collections can be saved before the document itself, so they are removed
                    // here too.
                    clsEvrakTek.chSil(evrakSeri, evrakSira,"TAHSILAT","");
                }
            }
		}

        /// <summary>
        /// Returns 0 for any text Single.Parse rejects, so callers can treat 0 as "no valid
        /// amount".
        /// </summary>
        private static Single tutarOku(string metin)
        {
            try
            {
                return Single.Parse(metin);
            }
            catch
            {
                return 0;
            }
        }

        private static void parametreliSqlCalistir(string sql, params string[] degerler)
        {
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                SqlCeCommand cmd = new SqlCeCommand(sql, conn);
                for (int i = 0; i < degerler.Length; i++)
                {
                    // Null values are bound as empty strings.
                    cmd.Parameters.AddWithValue("@p" + i, (object)degerler[i] ?? "");
                }
                cmd.ExecuteNonQuery();
            }
            finally
            {
                conn.Close();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Loads the header fields of a saved document from its first detail row and marks it
        /// saved; when no row matches, it starts a new document for the incoming customer.
        /// </summary>
        private void evrakBilgileriniYukle(string evrakSeri, string evrakSira, string tipi, string evrakTipi,string normalIade)
        {
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                string sql = "SELECT * FROM " + tabloDetay + " WHERE EVRAKSERI=@evrakSeri AND EVRAKSIRA=@evrakSira AND TIPI=@tipi AND EVRAKTIPI=@evrakTipi ";
                // Only the STOKHAR detail table is also filtered by the normal/return flag.
                if (tabloDetay == "STOKHAR")
                    sql += " AND NORMALIADE=@normalIade";
                SqlCeCommand cmd = new SqlCeCommand(sql,conn);
                cmd.Parameters.AddWithValue("@evrakSeri", (object)evrakSeri ?? "");
                cmd.Parameters.AddWithValue("@evrakSira", (object)evrakSira ?? "");
                cmd.Parameters.AddWithValue("@tipi", (object)tipi ?? "");
                cmd.Parameters.AddWithValue("@evrakTipi", (object)evrakTipi ?? "");
                if (tabloDetay == "STOKHAR")
                    cmd.Parameters.AddWithValue("@normalIade", (object)normalIade ?? "");
                SqlCeDataReader rd = cmd.ExecuteReader();
                if (rd.Read())
                {
                    musteriKodu = rd["MUSTERIKODU"].ToString();//evrak üzerindeki müşteri kodu.
                    musteriAdresleriDoldur(musteriKodu);
                    // Selects the delivery address whose value matches the saved one; if several
                    // match, the last one wins.
                    for (int i = 0; i < cmbAdresler.Items.Count; i++)
                    {
                        if (((MyComboItem)cmbAdresler.Items[i]).Value1 == rd["SEVKMUSTERIKODU"].ToString())
                        {
                            cmbAdresler.SelectedIndex = i;
                        }
                    }
                    txtMusteriKodu.Text = rd["MUSTERIKODU"].ToString();
                    dtpIslemTarihi.Value = DateTime.Parse(rd["TARIH"].ToString());
                    dtpSevkiyatTarihi.Value = DateTime.Parse(rd["TESLIMTARIHI"].ToString());
                    dtpVadeTarihi.Value = DateTime.Parse(rd["ODEMETARIHI"].ToString());
                    cmbOdemeTipi.Text = rd["ODEMETIPI"].ToString();
                    cmbOzelKodKodu.Text = rd["OZELKOD"].ToString();
                    // Having a row on disk is what makes closing skip its warning and delete
                    // remove the records from the database.
                    evrakKaydedildiMi = true;
                }
                else
                {
                    musteriKodu = gelenMusteriKodu;
                    txtMusteriKodu.Text = gelenMusteriKodu;
                    musteriAdresleriDoldur(musteriKodu);
                }
                conn.Close();
            }
            catch
            {
                // On any read error it falls back to the incoming customer but does not fill the
                // address list.
                musteriKodu = gelenMusteriKodu;
                txtMusteriKodu.Text = gelenMusteriKodu;
                conn.Close();
            }
        }

		/// <summary>
		/// Reloads everything tied to the document number whenever the sequence number changes.
		/// </summary>
		private void txtEvrakSira_TextChanged(object sender, System.EventArgs e)
		{
			evrakSeri = txtEvrakSeri.Text;
			evrakSira = txtEvrakSira.Text;
			tahsilatListele(txtEvrakSeri.Text,txtEvrakSira.Text);
			depolariYukle();
            evrakBilgileriniYukle(txtEvrakSeri.Text, txtEvrakSira.Text, tipi, evrakTipi,normalIade);
			// Has to come after evrakBilgileriniYukle, which sets txtMusteriKodu to the saved
			// document's customer.
			musteriBilgileriniYukle(txtMusteriKodu.Text);
			siparisTablosuOlustur();
		}

		private void dtpIslemTarihi_ValueChanged(object sender, System.EventArgs e)
		{
			// Changing this picker changes the delivery date, and its handler then moves the
			// payment date as well.
			dtpSevkiyatTarihi.Value = dtpIslemTarihi.Value;
		}

		private void dtpSevkiyatTarihi_ValueChanged(object sender, System.EventArgs e)
		{
			// The payment date is the delivery date plus the customer's payment days; with 30 days
			// it falls 30 days after delivery.
			dtpVadeTarihi.Value = dtpSevkiyatTarihi.Value.AddDays(Int32.Parse(lblVadeGun.Text));
		}

		/// <summary>
		/// Selects the whole text so typing replaces it, and turns on the on-screen keyboard when
		/// enabled in the login settings.
		/// </summary>
		private void txtIskonto_GotFocus(object sender, System.EventArgs e)
		{
			((TextBox)sender).SelectAll();
			if(frmGiris.klavyeDurumu)
			{
				klavye.Enabled = true;
			}
		}
	
		/// <summary>
		/// Turns the keyboard back off and recomputes the net price from the list price and the
		/// five discount boxes.
		/// </summary>
		private void textBox_LostFocus(object sender, System.EventArgs e)
		{
            if (frmGiris.klavyeDurumu)
			{
				klavye.Enabled = false;
			}
			
			Single fiyat = _float.Parse(txtFiyat.Text);
			// Each discount applies to the already-reduced price, so they compound: 100 with 10%
			// and then 5% gives 90 and then 85.5, not 85.
			fiyat = fiyat - (fiyat * _float.Parse(txtIskonto1.Text) / 100);
			fiyat = fiyat - (fiyat * _float.Parse(txtIskonto2.Text) / 100);
			fiyat = fiyat - (fiyat * _float.Parse(txtIskonto3.Text) / 100);
			fiyat = fiyat - (fiyat * _float.Parse(txtIskonto4.Text) / 100);
			fiyat = fiyat - (fiyat * _float.Parse(txtIskonto5.Text) / 100);
			txtNetFiyat.Text = clsFormat.fiyatCevir(fiyat);
		}

		/// <summary>
		/// Loads the settings of the newly selected print template.
		/// </summary>
		private void cmbSablon_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.sablonBilgisiYukle(cmbSablon.Text);
		}
	}
}
