/*
 * Event handlers and helpers for a Windows CE form that takes a selected document through
 * checking, printing, labelling and sending. btnGonder_Click pushes the local detail and master
 * tables through clsIslemler. It then reads the matching SEVKIYATLARIMIZ row from the local SQL
 * Server CE database and inserts a SEVKIYATIZLEME row built from it. Stock search, serial checks
 * against a web service and serial removal all work on form-level state such as secilenEvrakSeri,
 * secilenEvrakSira, tabloKontrolDetay and okutulanPay/okutulanPayda. verileriTemizle resets that
 * state after a document is dropped and when the form closes, so handlers that build table names
 * from the series and number fields need those fields set first.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using System.Data.SqlServerCe;

namespace TorbeLix
{
    public partial class frmBekleyenSiparisListesiBaslangic : System.Windows.Forms.Form
    {
        /// <summary>
        /// Sends the finished document and records a shipment-tracking row for it. Nothing is sent
        /// until a carton count is entered and the connection check passes.
        /// </summary>
        private void btnGonder_Click(object sender, EventArgs e)
        {
            // Only the exact text "0" stops here; any other text, including an empty box, goes on
            // to sending.
            if (txtEtiketSayisi.Text == "0")
            {
                MessageBox.Show("Lütfen Sevk edilen evrağın kaç adet koliden oluştuğunu giriniz.!!!", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                txtEtiketSayisi.SelectAll();
                txtEtiketSayisi.Focus();
                return;
            }

            clsIslemler islemler = new clsIslemler();
            // When baglantiVarmi returns false for the checkbox state, the handler does nothing
            // more and the buttons stay as they are.
            if (islemler.baglantiVarmi(chkBaglantiDurumu.Checked))
            {
                Cursor.Current = Cursors.WaitCursor;
                // btnGonder stays disabled from here on; verileriTemizle is what enables it again.
                btnGonder.Enabled = false;
                    
                // Detail rows are transferred before the master rows, and the size/stock movement
                // transfer follows both.
                islemler.evrakDetayAktarHepsi(tabloDetay, false);
                islemler.evrakMasterAktarHepsi(tabloMaster, donusecekEvrakTipi, false);

                TorbeLix.clsIslemler.stokhar_Beden_hareket_aktar(txtEvrakSeri.Text, txtEvrakSira.Text, donusecekEvrakTipi, true);
                
                // A FATURA also transfers the IRSALIYEMASTER table as a master, in addition to
                // tabloMaster.
                if (donusecekEvrakTipi == "FATURA")
                {
                    islemler.evrakMasterAktarHepsi("IRSALIYEMASTER", donusecekEvrakTipi, false);
                }

                SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
                try
                {
                    conn.Open();
                    // The lookup keys come from the secilen* fields, with null sent as an empty
                    // string. The insert below, however, takes the series and number it stores for
                    // the invoice from the text boxes.
                    string cmdSql = "SELECT * FROM SEVKIYATLARIMIZ WHERE EVRAKSERI=@evrakSeri AND EVRAKSIRA=@evrakSira AND MUSTERIKODU=@musteriKodu AND EVRAKTIPI=@evrakTipi";
                    SqlCeCommand cmd = new SqlCeCommand(cmdSql, conn);
                    cmd.Parameters.AddWithValue("@evrakSeri", secilenEvrakSeri ?? "");
                    cmd.Parameters.AddWithValue("@evrakSira", secilenEvrakSira ?? "");
                    cmd.Parameters.AddWithValue("@musteriKodu", secilenMusteriKodu ?? "");
                    cmd.Parameters.AddWithValue("@evrakTipi", secilenEvrakTipi ?? "");
                    SqlCeDataReader dr = cmd.ExecuteReader();

                    // These defaults stand when no SEVKIYATLARIMIZ row matches: both order times
                    // become the current time and the address values stay empty.
                    DateTime sipBaslangic = DateTime.Now;
                    DateTime sipBitis = DateTime.Now;
                    string adresNo = "";
                    string adresKodu = "";
                    if (dr.Read())
                    {
                        // DateTime.Parse throws if the stored text is not a date. That jumps to
                        // the catch below, so no tracking row is inserted, but the form still
                        // switches to btnKapat.
                        sipBaslangic = DateTime.Parse(dr["SIPARISBASLANGIC"].ToString());
                        sipBitis = DateTime.Parse(dr["SIPARISBITIS"].ToString());
                        adresNo = dr["ADRESNO"].ToString();
                        adresKodu = dr["ADRESKODU"].ToString();
                    }
                    dr.Close();
                    dr.Dispose();
                    // The reader and local connection are closed before the insert, because the
                    // insert is run by sevkiyatIzlemeAktar and not on this connection.
                    conn.Close();


                    // TARIH uses DateTime.Today, so its time part is always 00:00:00, e.g.
                    // "2024-05-03 00:00:00". The three carton counters start as the entered count,
                    // 0 and 0, and TESLIMZAMANI is NULL. Every text value goes through sqlMetin
                    // before it is placed inside quotes.
                    String SQL = "INSERT INTO SEVKIYATIZLEME (TARIH,EVRAKSERI,EVRAKSIRA,MUSTERIKODU,KOLISAYISI,YUKLENENKOLISAYISI,TESLIMKOLISAYISI,ACIK,HAZIRLAYANTERMINAL,TESLIMEDENTERMINAL,ENLEM,BOYLAM,ACIKLAMA,TESLIMZAMANI,FATURAEVRAKSERI,FATURAEVRAKSIRA,TESLIMALAN,SIPARISBASLANGIC,SIPARISBITIS,ADRESNO,ADRESKODU) VALUES ('" + String.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Today) + "','" + sqlMetin(secilenEvrakSeri) + "','" + sqlMetin(secilenEvrakSira) + "','" + sqlMetin(secilenMusteriKodu) + "','" + sqlMetin(txtEtiketSayisi.Text) + "',0,0,0,'" + sqlMetin(frmGiris.plasiyerKodu) + "','','0','0','',NULL,'" + sqlMetin(txtEvrakSeri.Text) + "','" + sqlMetin(txtEvrakSira.Text) + "','','" + String.Format("{0:yyyy-MM-dd HH:mm:ss}", sipBaslangic) + "','" + String.Format("{0:yyyy-MM-dd HH:mm:ss}", sipBitis) + "','" + sqlMetin(adresNo) + "','" + sqlMetin(adresKodu) + "')";
                    islemler.sevkiyatIzlemeAktar(SQL);
                }
                catch
                {
                    // Any failure in the read, parse or insert is swallowed here after closing the
                    // connection; the caller sees no message.
                    conn.Close();
                }

                // Hiding btnGonder and showing btnKapat happens whether or not the tracking insert
                // succeeded.
                btnKapat.Visible = true;
                Cursor.Current = Cursors.Default;
                btnGonder.Visible = false;

            }

        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, and turns
        /// null into an empty string. For example, a'b becomes a''b.
        /// </summary>
        private static string sqlMetin(string deger)
        {
            return deger == null ? "" : deger.Replace("'", "''");
        }

        /// <summary>
        /// Fills the URUNLER table of ds with at most 100 ARACSTOK rows and binds it to
        /// dgUrunListesi. sqlEk is appended after "WHERE 1=1", so it must be empty or start with "
        /// AND".
        /// </summary>
        private void aracStoklariniYukle(string sqlEk)
        {
            // Clearing first keeps Fill from adding rows onto an earlier search. If URUNLER does
            // not exist yet, the indexer gives null and the resulting exception is ignored.
            try
            {
                ds.Tables["URUNLER"].Clear();
            }
            catch
            {
            }
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            conn.Open();
            string ekSatis = "";
            // Rows with zero or negative MIKTAR are hidden unless negative sales are allowed or
            // the mode is ALIS.
            if (!PlasiyerBilgileri.negatifSatis && alisSatisTipi != "ALIS")
            {
                ekSatis = " AND MIKTAR>0 ";
            }
            String SQL = "SELECT TOP(100) STOKKODU,STOKADI,MIKTAR,USTBIRIMKODU,BARKOD,ANAKATEGORIKODU FROM ARACSTOK WHERE 1=1 " + ekSatis + sqlEk;
            SqlCeDataAdapter data = new SqlCeDataAdapter(SQL, conn);
            data.Fill(ds, "URUNLER");
            dgUrunListesi.DataSource = ds.Tables["URUNLER"];
            conn.Close();

        }

        /// <summary>
        /// Prefix search on stock code: typing AB gives STOKKODU LIKE 'AB%'. A non-empty category
        /// combo adds an exact ANAKATEGORIKODU match.
        /// </summary>
        private void btnStokKoduAra_Click(object sender, EventArgs e)
        {
            string ekKategori = "";
            if (cmbStokKategoriKodu.Text != "")
            {
                ekKategori = " AND ANAKATEGORIKODU='" + cmbStokKategoriKodu.Text.Replace("'", "''") + "'";
            }
            aracStoklariniYukle(" AND STOKKODU LIKE '" + txtStokAra.Text.Replace("'", "''") + "%'" + ekKategori);
        }

        /// <summary>
        /// Substring search on stock name: typing AB gives STOKADI LIKE '%AB%', with the same
        /// optional category filter as the code search.
        /// </summary>
        private void btnStokAdiAra_Click(object sender, EventArgs e)
        {
            string ekKategori = "";
            if (cmbStokKategoriKodu.Text != "")
            {
                ekKategori = " AND ANAKATEGORIKODU='" + cmbStokKategoriKodu.Text.Replace("'", "''") + "'";
            }
            aracStoklariniYukle(" AND STOKADI LIKE '%" + txtStokAdiAra.Text.Replace("'", "''") + "%'" + ekKategori);
        }

         

        /// <summary>
        /// Picking a product row switches to tab 2, takes column 0 of the current row as the stock
        /// code, and loads its details and units. Focus then moves to the quantity box.
        /// </summary>
        private void dgUrunListesi_Click_1(object sender, EventArgs e)
        {
            if (dgUrunListesi.VisibleRowCount > 0)
            {
                tabControl1.SelectedIndex = 2;
                dgUrunListesi.Select(dgUrunListesi.CurrentCell.RowNumber);

                txtStokKodu.Text = dgUrunListesi[dgUrunListesi.CurrentCell.RowNumber, 0].ToString();
                stokBilgileriniYukle(txtStokKodu.Text);
                // The empty second argument asks birimYukle for the units of the stock code
                // without a preselected unit name.
                birimYukle(txtStokKodu.Text,"");

                txtMiktar.SelectAll();
                txtMiktar.Focus();

            }
        }

        /// <summary>
        /// Label sending needs a saved document and a working connection. btnEtiketYazdir is
        /// disabled while etiketAktar runs and enabled again after it returns.
        /// </summary>
        private void btnSevkiyatEtiket_Click(object sender, EventArgs e)
        {
                // this.clsIslemler is a member of the form, separate from the static calls made
                // through TorbeLix.clsIslemler elsewhere in this class.
                if (evrakKaydedildiMi == true && this.clsIslemler.baglantiVarmi(chkBaglantiDurumu.Checked))
                {
                    etiketEkle();
                    btnEtiketYazdir.Enabled = false;

                    this.clsIslemler.etiketAktar();
                    btnEtiketYazdir.Enabled = true;
                }
            
        }

        /// <summary>
        /// Starts a new document after a Yes. Work tables tied to the current document are cleared
        /// only if tabloKontrolDetay is set and the second prompt is confirmed. The form is reset
        /// and renumbered either way.
        /// </summary>
        private void btnYeni_Click(object sender, EventArgs e)
        {

            if (MessageBox.Show("Evrak temizlenecektir. Onaylıyormusunuz ?", "Soru", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                this.clsIslemler.tabloKontrolSirket("EVRAKDETAY3");
                if (tabloKontrolDetay != "")
                {
                    // Comparing the DialogResult text with "OK" matches only the OK button; Cancel
                    // skips the table and tracking cleanup but not the reset below.
                    if (MessageBox.Show(secilenEvrakSeri + secilenEvrakSira + " " + secilenMusteriUnvan + " ait evrak bilgisi de silincektir.", "UYARI", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2).ToString() == "OK")
                    {
                        this.clsIslemler.tabloKontrolSirket(tabloKontrolDetay);
                        this.clsIslemler.tabloKontrolSirket(tabloKontrolMaster);
                        // The address table name is "ADRESNO" followed by series and number, e.g.
                        // series A and number 12 give ADRESNO A12 without a space.
                        this.clsIslemler.tabloKontrolSirket("ADRESNO" + secilenEvrakSeri + secilenEvrakSira);
                        // Removes the SEVKIYATIZLEME entry for the same four keys used by
                        // btnGonder_Click.
                        TorbeLix.clsIslemler.sevkiyatIzlemeSil(secilenEvrakSeri, secilenEvrakSira, secilenMusteriKodu, secilenEvrakTipi);


                    }

                }

                verileriTemizle();
                evrakNumarasiYukle();


            }


        }

        /// <summary>
        /// Resets the per-document state of the form. The document type and buy/sell type are
        /// re-read from their combos instead of being emptied, so the current combo choices carry
        /// over.
        /// </summary>
        private void verileriTemizle()
        {
            secilenEvrakSeri = "";
            secilenEvrakSira = "";
            secilenEvrakTipi = cmbEvrakTipi.Text;
            alisSatisTipi = cmbAlisSatisTipi.Text;
            secilenMusteriKodu = "";
            secilenMusteriUnvan = "";
            eklenenMusteriKodu = "";

            tabloKontrolDetay = "";
            tabloKontrolMaster = "";
            okutulanBirim = "";
            // A unit ratio of 1/1 is the neutral value until cmbBirim_SelectedIndexChanged sets
            // another one.
            okutulanPay = 1;
            okutulanPayda = 1;

            lvEvrakDetay.Items.Clear();
            lvEvraklar.Items.Clear();
            lvListe.Items.Clear();
            lvListeKontrol.Items.Clear();
            lvRapor.Items.Clear();

            cmbEvrakTipi.Enabled = true;
            cmbAlisSatisTipi.Enabled = true;


            btnEvraklariCek.Visible = true;
            btnEvraklariCek.Enabled = true;

            btnSecileniEkle.Visible = true;
            btnSecileniEkle.Enabled = true;

            btnSipCagir.Visible = true;
            btnSipCagir.Enabled = true;

            btnGonder.Enabled = true;
            btnEvrakKaydet.Visible = true;

            btnGuncelle.Text = "^";
            btnSil.Text = "-";
            // Clearing this flag means the next print does not ask for confirmation.
            evrakYazdirildiMi = false;
        }

        /// <summary>
        /// Shows the twelfth column (SubItems[11]) of the selected control row in lblOzelKod. When
        /// several rows are selected, the last one in list order wins.
        /// </summary>
        private void lvListeKontrol_SelectedIndexChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < lvListeKontrol.Items.Count; i++)
            {
                if (lvListeKontrol.Items[i].Selected == true)
                {
                    string ozelKod = lvListeKontrol.Items[i].SubItems[11].Text;
                    lblOzelKod.Text = ozelKod;
                }
            }

        }

        /// <summary>
        /// ShowDialog blocks until frmEvrakListe is closed; only then does this form close.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            frmEvrakListe al = new frmEvrakListe();
            al.ShowDialog();
            this.Close();
            return;
        }

        /// <summary>
        /// Saves the chosen address into the document's local master table so the work can be
        /// resumed later. The table name is "M" + series + number + "MASTER".
        /// </summary>
        private void btnKaydetDahaSonraDevam_Click(object sender, EventArgs e)
        {
            // Stays 0 when no address is selected or its Value2 text is not a number, because the
            // exception is ignored.
            int IntAdresNo = 0;
            try
            {
                IntAdresNo = Int32.Parse(((MyComboItem)(cmbAdresler.Items[cmbAdresler.SelectedIndex])).Value2);
            }
            catch
            {
            }

            // The UPDATE has no WHERE clause, so every row of that master table gets the address
            // number, which is written as a quoted literal.
            TorbeLix.clsIslemler.sqlCalistir("UPDATE M" + secilenEvrakSeri + secilenEvrakSira + "MASTER SET ADRESNO='" + IntAdresNo + "'",false);
            MessageBox.Show("Şu Anda Evrağı daha sonra devam etmek için sakladınız.!!!\nDevam etmek istediğiniz zaman Evraklarım Altında Seçip Devam ediniz.");
            this.Close();

        }

        private void frmBekleyenSiparisListesiBaslangic_Closed(object sender, EventArgs e)
        {
            verileriTemizle();
        }

        /// <summary>
        /// Pressing Enter in the serial box runs the serial check; other keys are left to the text
        /// box.
        /// </summary>
        private void txtSeriNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                seriNoWsKontrol();
            }
        }

        /// <summary>
        /// Checks the typed serial for the current stock code and, when it is accepted, stores it
        /// in bulunanSeriNo and moves focus to btnEkle. A rejected serial clears bulunanSeriNo and
        /// reselects the text. A failed connection test leaves bulunanSeriNo unchanged.
        /// </summary>
        private void seriNoWsKontrol()
        {

            if (serinoTakibiVarmi == 1)
            {
                // Quantity is forced to 1 before any check, even if the serial is later rejected.
                txtMiktar.Text = "1";

                if (txtSeriNo.Text != "")
                {
                    // Only this commercial-system branch asks the web service; for any other
                    // system, the else branch further down accepts the serial without a check.
                    if (frmGiris.ticariSistem == "LOGO")
                    {
                        // The checkbox picks the service address: checked uses WebServisUrlDis and
                        // unchecked uses WebServisUrlIc. The two branches are otherwise the same.
                        if (chkBaglantiDurumu.Checked == true)
                        {
                            Cursor.Current = Cursors.WaitCursor;

                            TorbeLix.WS.Service1 ws = new TorbeLix.WS.Service1();
                            ws.Url = frmGiris.WebServisUrlDis;


                            // The service is called only after baglantiTestiYap succeeds;
                            // otherwise a message is shown and nothing is stored.
                            if (clsIslemler.baglantiTestiYap(ws))
                            {

                                bool logodaVarmi = ws.logodaSeriVarmi(txtStokKodu.Text, txtSeriNo.Text);
                                if (logodaVarmi == true)
                                {
                                    lblSeriMesaj.Text = "..............";
                                    tabControl1.SelectedIndex = 2;
                                    bulunanSeriNo = txtSeriNo.Text;
                                    btnEkle.Focus();
                                }
                                else
                                {
                                    bulunanSeriNo = "";
                                    lblSeriMesaj.Text = "Serino hatalı!!!!";
                                    txtSeriNo.SelectAll();
                                    txtSeriNo.Focus();

                                }
                                ws = null;
                            }
                            else
                            {
                                MessageBox.Show("MERKEZ ILE BAGLANTI SAGLANAMADI");
                            }
                            Cursor.Current = Cursors.Default;
                        }
                        else if (chkBaglantiDurumu.Checked == false)
                        {
                            Cursor.Current = Cursors.WaitCursor;

                            TorbeLix.WS.Service1 ws = new TorbeLix.WS.Service1();
                            ws.Url = frmGiris.WebServisUrlIc;


                            if (clsIslemler.baglantiTestiYap(ws))
                            {

                                bool logodaVarmi = ws.logodaSeriVarmi(txtStokKodu.Text, txtSeriNo.Text);
                                if (logodaVarmi == true)
                                {
                                    lblSeriMesaj.Text = ".................";
                                    tabControl1.SelectedIndex = 2;
                                    bulunanSeriNo = txtSeriNo.Text;
                                    btnEkle.Focus();
                                }
                                else
                                {
                                    lblSeriMesaj.Text = "Serino hatalı!!!!";
                                    bulunanSeriNo = "";
                                    txtSeriNo.SelectAll();
                                    txtSeriNo.Focus();

                                }
                                ws = null;
                            }
                            else
                            {
                                MessageBox.Show("MERKEZ ILE BAGLANTI SAGLANAMADI");
                            }
                            Cursor.Current = Cursors.Default;

                        }
                    }
                    else
                    {
                        // Without the remote check, any non-empty serial is taken as found.
                        lblSeriMesaj.Text = ".................";
                        tabControl1.SelectedIndex = 2;
                        bulunanSeriNo = txtSeriNo.Text;
                        btnEkle.Focus();
                    }
                }
                else
                {
                    // An empty serial only reselects the box; no message is shown.
                    txtSeriNo.SelectAll();
                    txtSeriNo.Focus();
                }

            }
            else
            {
                // Products with serinoTakibiVarmi other than 1 cannot take a serial, so focus goes
                // back to the quantity box.
                MessageBox.Show("Bu Üründe Seri/Lot Takibi yapılmamaktadır. Seri Yada Lot Giremezsiniz!!!", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                txtMiktar.Focus();
            }

        }

        /// <summary>
        /// Stores the numerator and denominator of the chosen unit; these are the values
        /// verileriTemizle resets to 1/1.
        /// </summary>
        private void cmbBirim_SelectedIndexChanged(object sender, EventArgs e)
        {
            okutulanPay = ((MyComboItem)(cmbBirim.Items[cmbBirim.SelectedIndex])).floatValue1;
            okutulanPayda = ((MyComboItem)(cmbBirim.Items[cmbBirim.SelectedIndex])).floatValue2;
        }

        /// <summary>
        /// Removes one scan of each selected serial row after its own confirmation, then rebuilds
        /// the totals for that stock code and refreshes the screen.
        /// </summary>
        private void btnSeciliSeriyiSiliniz_Click(object sender, EventArgs e)
        {

            for (int i = 0; i < lvListeSeri.Items.Count; i++)
            {
                if (lvListeSeri.Items[i].Selected == true)
                {

                    string Kod = lvListeSeri.Items[i].SubItems[0].Text;
                    string StokKodu = lvListeSeri.Items[i].SubItems[1].Text;
                    string MIKTARI = lvListeSeri.Items[i].SubItems[2].Text;
                    string KKKASAMIKTARI = lvListeSeri.Items[i].SubItems[3].Text;

                    if (Kod != "" && MessageBox.Show("Seçtiğiniz Seri Silinecektir.Onaylıyormusunuz!!!", "Uyari", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                    {
                        // This adjusts every row of tabloKontrolDetay with this stock code.
                        // OKUMAMIKTARI, KASAMIKTARI and TESLIMANABIRIMMIKTAR each drop by 1, and
                        // MIKTAR2 drops by the row's own PAY/PAYDA columns, not by
                        // okutulanPay/okutulanPayda.
                        TorbeLix.clsIslemler.sqlCalistir("UPDATE " + tabloKontrolDetay + " SET OKUMAMIKTARI=OKUMAMIKTARI-1,KASAMIKTARI=KASAMIKTARI-1,MIKTAR2=MIKTAR2-(PAY/PAYDA),TESLIMANABIRIMMIKTAR=TESLIMANABIRIMMIKTAR-1 WHERE STOKKODU='" + sqlMetin(StokKodu) + "'",false);
                        // Runs after the decrement so the totals use the new quantity. For
                        // example, a row that held 3 at BFIYAT 10 with KDVORANI 18 becomes 2,
                        // giving ARATOPLAM 20, KDVTOPLAMI 3.6 and GENELTOPLAM 23.6.
                        string SQL = "UPDATE " + tabloKontrolDetay + " SET ARATOPLAM=(TESLIMANABIRIMMIKTAR*BFIYAT), KDVTOPLAMI=(TESLIMANABIRIMMIKTAR*BFIYAT*KDVORANI/100), GENELTOPLAM=(TESLIMANABIRIMMIKTAR*BFIYAT)+(TESLIMANABIRIMMIKTAR*BFIYAT*KDVORANI/100) WHERE STOKKODU='" + sqlMetin(StokKodu) + "'";
                        TorbeLix.clsIslemler.sqlCalistir(SQL,false);
                        // The cached counters are zeroed so the next scan starts from the
                        // refreshed rows that Listele3 loads.
                        kontrolMiktar = 0;
                        eskiSevkEdilenMiktar = 0;
                        miktar2 = 0;
                        Listele3();
                        txtBarkod.Text = "";
                        txtStokKodu.Text = "";
                        stokAra("", "");
                        stokBilgileriniYukle("");
                        txtMiktar.Text = "1";
                        txtBarkod.Focus();
                        // Serial reading is switched back on only if it was on before; otherwise
                        // cbSeriOkuma keeps its current state.
                        if (seriOkumaDurumu == true)
                        {
                            cbSeriOkuma.Checked = true;
                        }


                    }




                }
            }
        }


        /// <summary>
        /// Enables klavye only when frmGiris.klavyeDurumu is true; otherwise klavye is left as it
        /// is.
        /// </summary>
        private void klavyeAc(object sender, EventArgs e)
        {
            if (frmGiris.klavyeDurumu == true)
            {
                klavye.Enabled = true;
            }
        }

        /// <summary>
        /// Disables klavye under the same frmGiris.klavyeDurumu condition as klavyeAc.
        /// </summary>
        private void klavyeKapat(object sender, EventArgs e)
        {
            if (frmGiris.klavyeDurumu == true)
            {
                klavye.Enabled = false;
            }
        }

        /// <summary>
        /// Prints the document through clsYazdir. The clicked button stays disabled during printing
        /// and is hidden afterwards. evrakYazdirildiMi makes a second print ask first.
        /// </summary>
        private void btnYazdir_Click(object sender, EventArgs e)
        {

            ((Button)sender).Enabled = false;

            if (evrakYazdirildiMi)
            {
                // Answering No re-enables the button and leaves it visible, so printing can still
                // be started later.
                if (MessageBox.Show("Evrak daha önce yazdırıldı görünüyor. Tekrar yazdırmak istediğinizden emin misiniz ?", "Soru", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    ((Button)sender).Enabled = true;
                    return;
                }
            }

            clsYazdir yazdir = new clsYazdir();
            // evrakKalemSayisiGruplu is evaluated as an argument, so the grouped line count is
            // computed before evrakOlustur starts. The same document type text is passed twice.
            yazdir.evrakOlustur(maxSatir, maxStun, maxKacKalem, uzunKarakterSayisi, kisaKarakterSayisi, txtEvrakSeri.Text, txtEvrakSira.Text, alisSatisTipi,
                            cmbDonusecekEvrakTipi.Text, normalIade, secilenMusteriKodu, tabloDetay, cmbSablon.Text, ilkSayfaBoslugu, tabloMaster,
                            cmbComPort.Text, false, clsEvrakTek.evrakKalemSayisiGruplu(tabloDetay, this.txtEvrakSeri.Text, this.txtEvrakSira.Text, this.cmbDonusecekEvrakTipi.Text, alisSatisTipi, normalIade), frmGiris.yazdirmaTipi, 0f, 0f, cmbDonusecekEvrakTipi.Text);
            ((Button)sender).Enabled = true;
            ((Button)sender).Visible = false;
            // Set only after evrakOlustur returns; an exception from printing leaves the flag
            // false.
            evrakYazdirildiMi = true;

        }

        /// <summary>
        /// Reloads the template settings whenever another template name is chosen.
        /// </summary>
        private void cmbSablon_SelectedIndexChanged(object sender, EventArgs e)
        {
            sablonBilgisiYukle(cmbSablon.Text);
        }

        /// <summary>
        /// Yes clears the same work tables and tracking entry as btnYeni_Click, without its second
        /// prompt and whether or not tabloKontrolDetay is set, then starts over on tab 0. No closes
        /// the form, and the Closed handler then runs verileriTemizle.
        /// </summary>
        private void btnKapat_Click(object sender, EventArgs e)
        {

            if (MessageBox.Show("Yeni sipariş kontrolü yapmak istermisiniz?", "Soru", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                tabControl1.SelectedIndex = 0;
                this.clsIslemler.tabloKontrolSirket("EVRAKDETAY3");
                this.clsIslemler.tabloKontrolSirket(tabloKontrolDetay);
                this.clsIslemler.tabloKontrolSirket(tabloKontrolMaster);
                this.clsIslemler.tabloKontrolSirket("ADRESNO" + secilenEvrakSeri + secilenEvrakSira);
                TorbeLix.clsIslemler.sevkiyatIzlemeSil(secilenEvrakSeri, secilenEvrakSira, secilenMusteriKodu, secilenEvrakTipi);
                verileriTemizle();
                evrakNumarasiYukle();
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// For each selected order row, it stores the customer code and name and, when the code is
        /// not empty, asks logoSevkAdresiSoyle for the ship-to address of that series and number.
        /// The button is disabled for the duration of the loop.
        /// </summary>
        private void btnSevkAdresiGoster_Click(object sender, EventArgs e)
        {
            btnSevkAdresiGoster.Enabled = false;
            for (int i = 0; i < lvListe.Items.Count; i++)
            {
                if (lvListe.Items[i].Selected == true)
                {
                    string evrakSeri = lvListe.Items[i].SubItems[1].Text;
                    string evrakSira = lvListe.Items[i].SubItems[2].Text;

                    string musteriKodu = lvListe.Items[i].SubItems[3].Text;
                    string musteriUnvan = lvListe.Items[i].SubItems[4].Text;


                    string OzelKod = lvListe.Items[i].SubItems[6].Text;
                    // These fields are overwritten even when the row's customer code is empty, in
                    // which case no address lookup runs.
                    secilenMusteriKodu = musteriKodu;
                    secilenMusteriUnvan = musteriUnvan;

                    if (secilenMusteriKodu != "")
                    {

                       
                        logoSevkAdresiSoyle(evrakSeri,evrakSira,TRCODE);

                    }
                }
            }
            btnSevkAdresiGoster.Enabled = true;
        }

        /// <summary>
        /// Selecting an address does nothing here; the selection is read when
        /// btnKaydetDahaSonraDevam_Click saves it.
        /// </summary>
        private void cmbAdresler_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void dtpSevkTarihi_ValueChanged(object sender, EventArgs e)
        {
        }

        private void tabKontrol_Click(object sender, EventArgs e)
        {
 
        }

        /// <summary>
        /// Builds a query for the stock lines of the current document, copies the result into the
        /// local table ETIKET followed by series and number, and creates one label per row. All
        /// labels are then sent with etiketAktar.
        /// </summary>
        private void btnSiparisEtiketleriniBas_Click(object sender, EventArgs e)
        {
            btnSiparisEtiketleriniBas.Enabled = false;

            String SQLGENEL = "";

            if (frmGiris.ticariSistem == "LOGO")
            {

                // SIPARIS documents use the ORFICHE/ORFLINE tables joined on ORDFICHEREF. IRSALIYE
                // and FATURA use STFICHE/STLINE joined on STFICHEREF. Any other type, or another
                // commercial system, leaves SQLGENEL empty, and the empty text is still passed on
                // below.
                if (cmbEvrakTipi.Text == "SIPARIS")
                {
                    // Header and line table names carry both the sirketDonemi and calismaDonemi
                    // prefixes, while item and unit tables carry only sirketDonemi. The barcode is
                    // the one whose unit line matches the line's UOMREF.
                    SQLGENEL = ""
                        + "SELECT"
                        + " S.CODE AS STOKKODU,"
                        + "S.NAME,"
                        + "BAR.BARCODE,"
                        + "AB.CODE AS ANABIRIMKODU,"
                        + "ALTB.CODE AS ALTBIRIMKODU,"
                        + "SH.AMOUNT"
                        + " FROM "
                        + frmGiris.sirketDonemi + frmGiris.calismaDonemi + "ORFICHE FM,"
                        + frmGiris.sirketDonemi + frmGiris.calismaDonemi + "ORFLINE SH,"
                        + frmGiris.sirketDonemi + "ITEMS S,"
                        + frmGiris.sirketDonemi + "UNITBARCODE BAR,"
                        + frmGiris.sirketDonemi + "UNITSETF AB,"
                        + frmGiris.sirketDonemi + "UNITSETL ALTB "
                        + "WHERE"
                        + " FM.LOGICALREF=SH.ORDFICHEREF AND"
                        + " S.LOGICALREF=SH.STOCKREF AND"
                        + " AB.LOGICALREF=ALTB.UNITSETREF AND"
                        + " BAR.ITEMREF=S.LOGICALREF AND"
                        + " BAR.UNITLINEREF=ALTB.LOGICALREF AND"
                        + " SH.UOMREF=ALTB.LOGICALREF AND"
                        + " FM.FICHENO='" + sqlMetin(secilenEvrakSeri + secilenEvrakSira) + "'";
                }
                else if (cmbEvrakTipi.Text == "IRSALIYE" || cmbEvrakTipi.Text == "FATURA")
                {
                    // FICHENO is matched against series and number joined without a separator,
                    // e.g. A and 123 give 'A123'.
                    SQLGENEL = ""
                        + "SELECT"
                        + " S.CODE AS STOKKODU,"
                        + "S.NAME,"
                        + "BAR.BARCODE,"
                        + "AB.CODE AS ANABIRIMKODU,"
                        + "ALTB.CODE AS ALTBIRIMKODU,"
                        + "SH.AMOUNT"
                        + " FROM "
                        + frmGiris.sirketDonemi + frmGiris.calismaDonemi + "STFICHE FM,"
                        + frmGiris.sirketDonemi + frmGiris.calismaDonemi + "STLINE SH,"
                        + frmGiris.sirketDonemi + "ITEMS S,"
                        + frmGiris.sirketDonemi + "UNITBARCODE BAR,"
                        + frmGiris.sirketDonemi + "UNITSETF AB,"
                        + frmGiris.sirketDonemi + "UNITSETL ALTB "
                        + "WHERE"
                        + " FM.LOGICALREF=SH.STFICHEREF AND"
                        + " S.LOGICALREF=SH.STOCKREF AND"
                        + " AB.LOGICALREF=ALTB.UNITSETREF AND"
                        + " BAR.ITEMREF=S.LOGICALREF AND"
                        + " BAR.UNITLINEREF=ALTB.LOGICALREF AND"
                        + " SH.UOMREF=ALTB.LOGICALREF AND"
                        + " FM.FICHENO='" + sqlMetin(secilenEvrakSeri + secilenEvrakSira) + "'";
                }

            }

            if (this.clsIslemler.baglantiVarmi(chkBaglantiDurumu.Checked))
            {

                // The same name is used to fill the table here and to read it back from the local
                // database below.
                String TabloEtiket = "ETIKET" + secilenEvrakSeri + secilenEvrakSira;
                this.clsIslemler.TabloCekSirketTicariSistem(TabloEtiket, SQLGENEL);
                
                SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
                // The connection is opened outside the try, so an Open failure is not caught here.
                conn.Open();
                try
                {
                    SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM " + TabloEtiket, conn);
                    SqlCeDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        // Unchecked chkEtiket prints one label carrying the line's AMOUNT; checked
                        // prints each line with quantity "1".
                        if (chkEtiket.Checked == false)
                        {
                            etiketEkle(dr["BARCODE"].ToString(), dr["STOKKODU"].ToString(), dr["AMOUNT"].ToString());
                        }
                        else
                        {
                            etiketEkle(dr["BARCODE"].ToString(), dr["STOKKODU"].ToString(), "1");
                        }
                    }
                    dr.Close();
                    dr.Dispose();
                    conn.Close();
                }
                catch
                {
                    // A read error ends the loop early; labels already added are still sent by
                    // etiketAktar below.
                    conn.Close();
                }
                this.clsIslemler.etiketAktar();
            }
            btnSiparisEtiketleriniBas.Enabled = true;
        }
    }
}
