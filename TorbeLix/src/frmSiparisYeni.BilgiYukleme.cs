/*
 * Loads everything a document-entry form needs: the customer code already on a document, per-stock
 * quantities on the open document, vehicle stock, print templates and printer ports, the next
 * document number, the campaign list, the document's lines and the customer header. Most methods
 * open their own SQL Server Compact connection from frmGiris's connection strings, run
 * parameterized queries and write the results into the form's controls and shared fields such as
 * ds, evrakSeri, evrakSira and idNo. siparisTablosuOlustur fills the "STOKHAR" and
 * "STOKHAR_KAMPANYA" tables of ds and gives both an ID primary key, which evrakTakiMiktar needs
 * before it can sum quantities. The three numbering methods write a number only when no incoming
 * number exists and both current serial and sequence are empty.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Media;
using System.Drawing;
using System.Data.SqlServerCe;
using System.Data.SqlClient;
using System.Xml.Serialization;

namespace TorbeLix
{
    public partial class frmSiparisYeni : Form
    {
        /// <summary>
        /// Reads the distinct customer code from the detail rows of one document in the table named
        /// by tabloDetay, adding a NORMALIADE filter only for STOKHAR. If no row matches or
        /// anything throws, it returns gelenMusteriKodu. If the rows hold several codes, only the
        /// first one read is returned.
        /// </summary>
        private string evraktakiMusteriKodu(string evrakSeri, string evrakSira, string tipi, string evrakTipi, string normalIade)
        {
            string asilKod = "";
            SqlCeConnection connMerkez = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                connMerkez.Open();
                // The table name is joined into the text because SQL parameters can stand only for
                // values, not identifiers.
                string strSQL = "SELECT DISTINCT(MUSTERIKODU) AS MUSTERIKODU FROM " + tabloDetay + " WHERE EVRAKSERI=@evrakSeri" +
                    " AND EVRAKSIRA=@evrakSira" +
                    " AND TIPI=@tipi" +
                    " AND EVRAKTIPI=@evrakTipi";
                // The clause and its parameter on the later line use the same condition, so the
                // placeholders and the parameter list always match.
                if (tabloDetay == "STOKHAR") strSQL += " AND NORMALIADE=@normalIade";
                SqlCeCommand cmdMerkez = new SqlCeCommand(strSQL, connMerkez);
                // Null arguments are sent as empty strings, so every parameter gets a non-null
                // value.
                cmdMerkez.Parameters.AddWithValue("@evrakSeri", evrakSeri ?? "");
                cmdMerkez.Parameters.AddWithValue("@evrakSira", evrakSira ?? "");
                cmdMerkez.Parameters.AddWithValue("@tipi", tipi ?? "");
                cmdMerkez.Parameters.AddWithValue("@evrakTipi", evrakTipi ?? "");
                if (tabloDetay == "STOKHAR") cmdMerkez.Parameters.AddWithValue("@normalIade", normalIade ?? "");
                SqlCeDataReader drMerkez = cmdMerkez.ExecuteReader();
                if (drMerkez.Read())
                {
                    asilKod = drMerkez["MUSTERIKODU"].ToString();
                }
                else
                {
                    // No matching detail row keeps the customer code passed into the form.
                    asilKod = gelenMusteriKodu;
                }
                connMerkez.Close();
            }
            catch
            {
                // On any failure the connection is closed and the same fallback code is returned,
                // with no message shown.
                connMerkez.Close();
                asilKod = gelenMusteriKodu;
            }
            return asilKod;
        }
        /// <summary>
        /// Totals MIKTAR for one stock code across the document's ordinary lines and its campaign
        /// lines. Example: STOKHAR rows for code A with 2 and 3, plus campaign rows ID 5 (qty 2,
        /// also in STOKHAR) and ID 7 (qty 1), give 2 + 3 + 1 = 6. Rows.Contains needs the ID
        /// primary key set by siparisTablosuOlustur; without it the call throws.
        /// </summary>
        public float evrakTakiMiktar(string stokKodu)
        {
            float mikDeger = 0.00f;
            float gelen = 0.00f;
            // Campaign lines live in their own table, so both tables must be scanned; campaign
            // lines already present in STOKHAR (same ID) are counted only once.
            foreach (DataRow drw in ds.Tables["STOKHAR"].Rows)
            {
                if (drw["STOKKODU"].ToString() == stokKodu)
                {
                    // float.Parse uses the current culture. A null MIKTAR becomes an empty string,
                    // which float.Parse rejects; the exception reaches the caller.
                    gelen += float.Parse(drw["MIKTAR"].ToString());
                }
            }
            foreach (DataRow drw in ds.Tables["STOKHAR_KAMPANYA"].Rows)
            {
                if (drw["STOKKODU"].ToString() == stokKodu && !ds.Tables["STOKHAR"].Rows.Contains(drw["ID"]))
                {
                    gelen += float.Parse(drw["MIKTAR"].ToString());
                }
            }
            mikDeger = gelen;
            return mikDeger;
        }
        /// <summary>
        /// Runs two queries on one connection: the unit's PAY/PAYDA ratio from BIRIMLER, then the
        /// stock's quantity in the given depot from ARACSTOK. The returned value is the ARACSTOK
        /// quantity, and it is 0 when no row matches.
        /// </summary>
        private float aracStokMiktari(string stokKodu, string birimKodu, string depoKodu)
        {
            float birimKat = 0, mikDeger = 0;
            SqlCeConnection connSirket = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                connSirket.Open();
                string strSQL = "SELECT TOP(1) PAY, PAYDA FROM BIRIMLER WHERE BIRIMKODU=@birimKodu AND STOKKODU=@stokKodu";
                SqlCeDataReader drSirket;
                SqlCeCommand cmdSirket = new SqlCeCommand(strSQL, connSirket);
                cmdSirket.Parameters.AddWithValue("@birimKodu", birimKodu ?? "");
                cmdSirket.Parameters.AddWithValue("@stokKodu", stokKodu ?? "");
                drSirket = cmdSirket.ExecuteReader();
                if (drSirket.Read())
                {
                    try
                    {
                        // Example: PAY 1 and PAYDA 12 give 12. A non-numeric value leaves birimKat
                        // at 0. A PAY of zero does not throw, because float division yields
                        // infinity.
                        birimKat = float.Parse(drSirket["PAYDA"].ToString()) / float.Parse(drSirket["PAY"].ToString());
                    }
                    catch
                    {
                    }
                }
                // The first reader is closed before the second command runs on the same
                // connection.
                drSirket.Close();

                strSQL = "SELECT TOP(1) MIKTAR FROM ARACSTOK WHERE STOKKODU=@stokKodu AND  DEPOKODU=@depoKodu";
                cmdSirket = new SqlCeCommand(strSQL, connSirket);
                cmdSirket.Parameters.AddWithValue("@stokKodu", stokKodu ?? "");
                cmdSirket.Parameters.AddWithValue("@depoKodu", depoKodu ?? "");
                drSirket = cmdSirket.ExecuteReader();
                if (drSirket.Read())
                {
                    mikDeger = float.Parse(drSirket["MIKTAR"].ToString());
                }
                drSirket.Close();
                connSirket.Close();

            }
            catch
            {
                connSirket.Close();
                // Any failure closes the connection, shows a message and returns the quantity read
                // so far, which is 0 unless the failure came after the read.
                MessageBox.Show("Veritabanına erişilemedi!\nİşleminiz yanlış yapılıyor olabilir.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            return mikDeger;
        }
        /// <summary>
        /// Fills "URUNLER" with the vehicle stock of kullanilacakDepoKodu and binds it to
        /// dgUrunListesi. There is no try block, so an open or fill failure reaches the caller.
        /// </summary>
        private void aracStoklariniYukle()
        {
            SqlCeConnection connSirket = new SqlCeConnection(frmGiris.ceConnStringSirket);
            connSirket.Open();
            SqlCeDataAdapter da = new SqlCeDataAdapter("SELECT STOKKODU,STOKADI,MIKTAR,USTBIRIMKODU,BARKOD,ANAKATEGORIKODU,NEGATIFSATIS FROM ARACSTOK WHERE DEPOKODU=@depoKodu", connSirket);
            da.SelectCommand.Parameters.AddWithValue("@depoKodu", kullanilacakDepoKodu ?? "");
            da.Fill(ds, "URUNLER");
            // For a normal invoice or dispatch note, the list hides stocks with MIKTAR of 0 or
            // less unless the salesperson may sell into negative stock. For returns it shows every
            // row. All other document types keep whatever filter the view already had.
            if (evrakTipi == "FATURA" || evrakTipi == "IRSALIYE")
            {
                if (normalIade == "NORMAL")
                {
                    if (!PlasiyerBilgileri.negatifSatis)
                        ds.Tables["URUNLER"].DefaultView.RowFilter = " MIKTAR>0";
                }
                else
                    ds.Tables["URUNLER"].DefaultView.RowFilter = " 1=1";
            }
            // Binding a DataTable binds its DefaultView, so the row filter set above applies to
            // the grid.
            dgUrunListesi.DataSource = ds.Tables["URUNLER"];
            connSirket.Close();
        }
        /// <summary>
        /// Lists the template names for the given master and detail table names into the passed
        /// combo box and selects the first one. It then sets cmbSablon to the saved template for
        /// the current evrakTipi. When resmiGayriResmi is "0", it selects the first template whose
        /// name contains "X" and points yaziciPort2 at the second port.
        /// </summary>
        private void sablonListele(ComboBox cmbSablon_comboBox, string gelenTabloMaster, string gelenTabloDetay)
        {
            SqlCeConnection connTerzi = new SqlCeConnection(frmGiris.ceConnStringNorvelia);
            try
            {
                connTerzi.Open();
                string strSQL;
                strSQL = "SELECT * FROM SABLONMASTER WHERE TABLOMASTERADI=@tabloMaster AND TABLOADI=@tabloDetay";
                SqlCeCommand cmd = new SqlCeCommand(strSQL, connTerzi);
                cmd.Parameters.AddWithValue("@tabloMaster", gelenTabloMaster ?? "");
                cmd.Parameters.AddWithValue("@tabloDetay", gelenTabloDetay ?? "");
                SqlCeDataReader dr = cmd.ExecuteReader();
                cmbSablon_comboBox.Items.Clear();
                while (dr.Read())
                {
                    cmbSablon_comboBox.Items.Add(dr["SABLONADI"].ToString());
                }

                if (cmbSablon_comboBox.Items.Count > 0)
                    cmbSablon_comboBox.SelectedIndex = 0;

                dr.Close();
                connTerzi.Close();

                // These assignments act on the form's cmbSablon field, not the parameter. They are
                // the same control when called from yaziciBilgileriniYukle.
                if (evrakTipi == "FATURA")
                    cmbSablon.Text = frmGiris.faturaSablon;
                else if (evrakTipi == "IRSALIYE")
                    cmbSablon.Text = frmGiris.irsaliyeSablon;
                else if (evrakTipi == "SIPARIS")
                    cmbSablon.Text = frmGiris.siparisSablon;
                else if (evrakTipi == "TAHSILAT")
                    cmbSablon.Text = frmGiris.tahsilatSablon;

                // musteriBilgileriniYukle sets resmiGayriResmi to "0" when ozelKodKullan is true,
                // so this branch depends on customer data loaded earlier.
                if (cmbSablon.Items.Count > 0 && resmiGayriResmi == "0")
                {
                    for (int n = 0; n < cmbSablon.Items.Count; n++)
                    {
                        if (cmbSablon.Items[n].ToString().Contains("X"))
                        {
                            cmbSablon.SelectedIndex = n;
                            yaziciPort2 = frmGiris.blueToothPort2;
                            // Setting n to the item count ends the loop after the first match.
                            n = cmbSablon.Items.Count;
                        }
                    }
                }
            }
            catch
            {
                // A failure closes the connection without a message. The combo box keeps any items
                // added before the error.
                connTerzi.Close();
            }
        }
        /// <summary>
        /// Sets the printer ports and the signature button's visibility, then loads templates and
        /// the chosen template's details. The order matters: sablonListele may overwrite
        /// yaziciPort2, so it must run after the port assignments, and sablonBilgisiYukle reads the
        /// template that sablonListele selected.
        /// </summary>
        private void yaziciBilgileriniYukle()
        {
            yaziciPort1 = frmGiris.blueToothPort;
            yaziciPort2 = frmGiris.blueToothPort2;

            if (!PlasiyerBilgileri.faturaImza)
                btnImza.Visible = false;
            else
                btnImza.Visible = true;
            
            // Only normal sales invoices and dispatch notes print on the first Bluetooth port.
            // Sales orders, collections, returns and purchases all use the second port; for
            // example, a sales return invoice goes to blueToothPort2.
            if (alisSatisTipi == "SATIS" && normalIade == "NORMAL")
            {
                if (evrakTipi == "FATURA" || evrakTipi == "IRSALIYE")
                    yaziciPort1 = frmGiris.blueToothPort;
                else
                    yaziciPort1 = frmGiris.blueToothPort2;
            }
            else
                yaziciPort1 = frmGiris.blueToothPort2;

            sablonListele(cmbSablon, tabloMaster, tabloDetay);
            sablonBilgisiYukle(cmbSablon.Text);
        }
        /// <summary>
        /// Finds the next document number from the EVRAKSERITAKIP tracking table. Incoming numbers
        /// win. Otherwise the latest row by ID for this type gives its serial and the sequence plus
        /// one; for example, serial "A" with sequence 41 becomes A/42. With no row, the sequence is
        /// 1 and the serial is the salesperson code. ozelKodKullan chooses rows with OZELKOD 'G' or
        /// 'R'.
        /// </summary>
        private void evrakNumarasiYukle_FisnoTakipten()
        {
            if (gelenEvrakSeri != "" && gelenEvrakSira != "")
            {
                txtEvrakSeri.Text = gelenEvrakSeri;
                txtEvrakSira.Text = gelenEvrakSira;
                evrakSeri = txtEvrakSeri.Text;
                evrakSira = txtEvrakSira.Text;
            }
            else
            {
                // If only one of evrakSeri and evrakSira is set, nothing changes.
                if (evrakSeri == "" && evrakSira == "")
                {
                    SqlCeConnection connSirket = new SqlCeConnection(frmGiris.ceConnStringSirket);
                    connSirket.Open();
                    string strSQL;
                    strSQL = "SELECT EVRAKSERI,EVRAKSIRA FROM EVRAKSERITAKIP WHERE TIPI=@tipi AND EVRAKTIPI=@evrakTipi AND NORMALIADE=@normalIade ORDER BY ID DESC";
                    if (ozelKodKullan == true)
                        strSQL = "SELECT EVRAKSERI,EVRAKSIRA FROM EVRAKSERITAKIP WHERE TIPI=@tipi AND EVRAKTIPI=@evrakTipi AND NORMALIADE=@normalIade AND OZELKOD='G' ORDER BY ID DESC";
                    else
                        strSQL = "SELECT EVRAKSERI,EVRAKSIRA FROM EVRAKSERITAKIP WHERE TIPI=@tipi AND EVRAKTIPI=@evrakTipi AND NORMALIADE=@normalIade AND OZELKOD='R' ORDER BY ID DESC";
                    SqlCeCommand cmd;
                    SqlCeDataReader dr;
                    cmd = new SqlCeCommand(strSQL, connSirket);
                    cmd.Parameters.AddWithValue("@tipi", alisSatisTipi ?? "");
                    cmd.Parameters.AddWithValue("@evrakTipi", evrakTipi ?? "");
                    cmd.Parameters.AddWithValue("@normalIade", normalIade ?? "");
                    dr = cmd.ExecuteReader();
                    if (dr.Read())
                    {
                        txtEvrakSeri.Text = dr["EVRAKSERI"].ToString();
                        // int.Parse throws on a non-numeric EVRAKSIRA, and there is no catch here.
                        txtEvrakSira.Text = (int.Parse(dr["EVRAKSIRA"].ToString()) + 1).ToString();
                    }
                    else
                    {
                        txtEvrakSira.Text = "1";
                        txtEvrakSeri.Text = frmGiris.plasiyerKodu;
                    }
                    dr.Close();
                    connSirket.Close();
                    evrakSeri = txtEvrakSeri.Text;
                    evrakSira = txtEvrakSira.Text;
                }
            }
        }
        /// <summary>
        /// Works like the tracking-table version but reads the newest document of this type from
        /// the master table named by tabloMaster. In the non-G branch it also accepts rows whose
        /// OZELKOD is null. When no document exists, it falls back to
        /// evrakNumarasiYukle_FisnoTakipten.
        /// </summary>
        private void evrakNumarasiYukle()
        {
            if (gelenEvrakSeri != "" && gelenEvrakSira != "")
            {
                txtEvrakSeri.Text = gelenEvrakSeri;
                txtEvrakSira.Text = gelenEvrakSira;
                evrakSeri = txtEvrakSeri.Text;
                evrakSira = txtEvrakSira.Text;
            }
            else
            {
                if (evrakSeri == "" && evrakSira == "")
                {
                    SqlCeConnection connSirket = new SqlCeConnection(frmGiris.ceConnStringSirket);
                    connSirket.Open();
                    string strSQL;
                    strSQL = "SELECT TOP(1) * FROM " + tabloMaster + " WHERE TIPI=@tipi AND EVRAKTIPI=@evrakTipi AND NORMALIADE=@normalIade ORDER BY ID DESC";
                    if (ozelKodKullan == true)
                        strSQL = "SELECT TOP(1) * FROM " + tabloMaster + " WHERE TIPI=@tipi AND EVRAKTIPI=@evrakTipi AND NORMALIADE=@normalIade AND OZELKOD='G' ORDER BY ID DESC";
                    else
                        strSQL = "SELECT TOP(1) * FROM " + tabloMaster + " WHERE TIPI=@tipi AND EVRAKTIPI=@evrakTipi AND NORMALIADE=@normalIade AND (OZELKOD='R' OR OZELKOD IS NULL) ORDER BY ID DESC";
                    SqlCeCommand cmd;
                    SqlCeDataReader dr;
                    cmd = new SqlCeCommand(strSQL, connSirket);
                    cmd.Parameters.AddWithValue("@tipi", alisSatisTipi ?? "");
                    cmd.Parameters.AddWithValue("@evrakTipi", evrakTipi ?? "");
                    cmd.Parameters.AddWithValue("@normalIade", normalIade ?? "");
                    dr = cmd.ExecuteReader();
                    if (dr.Read())
                    {
                        txtEvrakSeri.Text = dr["EVRAKSERI"].ToString();
                        txtEvrakSira.Text = (int.Parse(dr["EVRAKSIRA"].ToString()) + 1).ToString();
                    }
                    else
                    {
                        // evrakSeri and evrakSira are still empty here, since they are assigned
                        // only below, so the fallback's own guard passes and it fills both text
                        // boxes. It opens its own connection while this reader is still open.
                        evrakNumarasiYukle_FisnoTakipten();
                    }
                    dr.Close();
                    connSirket.Close();
                    evrakSeri = txtEvrakSeri.Text;
                    evrakSira = txtEvrakSira.Text;
                }
            }
        }
        /// <summary>
        /// Continues the numbering of one given serial in the master table, with no OZELKOD filter.
        /// With no prior document, the sequence becomes 1 but the serial becomes the salesperson
        /// code, not evrakSeriyeGore; for example, serial "B" with no rows yields the salesperson
        /// code / 1.
        /// </summary>
        private void evrakNumarasiYukle(string evrakSeriyeGore)
        {
            if (gelenEvrakSeri != "" && gelenEvrakSira != "")
            {
                txtEvrakSeri.Text = gelenEvrakSeri;
                txtEvrakSira.Text = gelenEvrakSira;
                evrakSeri = txtEvrakSeri.Text;
                evrakSira = txtEvrakSira.Text;
            }
            else
            {
                if (evrakSeri == "" && evrakSira == "")
                {
                    SqlCeConnection connSirket = new SqlCeConnection(frmGiris.ceConnStringSirket);
                    connSirket.Open();
                    string strSQL;
                    strSQL = "SELECT TOP(1) * FROM " + tabloMaster + " WHERE TIPI=@tipi AND EVRAKTIPI=@evrakTipi AND NORMALIADE=@normalIade AND EVRAKSERI=@evrakSeri ORDER BY ID DESC";
                    SqlCeCommand cmd;
                    SqlCeDataReader dr;
                    cmd = new SqlCeCommand(strSQL, connSirket);
                    cmd.Parameters.AddWithValue("@tipi", alisSatisTipi ?? "");
                    cmd.Parameters.AddWithValue("@evrakTipi", evrakTipi ?? "");
                    cmd.Parameters.AddWithValue("@normalIade", normalIade ?? "");
                    cmd.Parameters.AddWithValue("@evrakSeri", evrakSeriyeGore ?? "");
                    dr = cmd.ExecuteReader();
                    if (dr.Read())
                    {
                        txtEvrakSeri.Text = dr["EVRAKSERI"].ToString();
                        txtEvrakSira.Text = (int.Parse(dr["EVRAKSIRA"].ToString()) + 1).ToString();
                    }
                    else
                    {
                        txtEvrakSira.Text = "1";
                        txtEvrakSeri.Text = frmGiris.plasiyerKodu;
                    }
                    dr.Close();
                    connSirket.Close();
                    evrakSeri = txtEvrakSeri.Text;
                    evrakSira = txtEvrakSira.Text;
                }
            }
        }
        /// <summary>
        /// Refills lvTumKampanyalar from KAMPANYALAR with the latest end date first. The sub-items
        /// must stay in the same order as the list view's columns. Only SqlCeException is caught.
        /// If Open fails, the old items stay, because the clear comes after Open.
        /// </summary>
        private void kampanyalar()
        {
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                lvTumKampanyalar.Items.Clear();
                SqlCeCommand myCommand = new SqlCeCommand();
                myCommand.Connection = conn;
                myCommand.CommandText = "SELECT ID,STOKKODUURUN,STOKADIURUN,BIRIMURUNADI,MIKTARURUN,STOKKODUHEDIYE,STOKADIHEDIYE,BIRIMHEDIYEADI,MIKTARHEDIYE,ISKONTO FROM KAMPANYALAR ORDER BY BITISTARIHI DESC";
                SqlCeDataReader dr = myCommand.ExecuteReader();
                while (dr.Read())
                {
                    ListViewItem item1 = new ListViewItem();

                    item1.Text = dr["ID"].ToString();
                    item1.SubItems.Add(dr["STOKKODUURUN"].ToString());
                    item1.SubItems.Add(dr["STOKADIURUN"].ToString());
                    item1.SubItems.Add(dr["BIRIMURUNADI"].ToString());
                    item1.SubItems.Add(dr["MIKTARURUN"].ToString());
                    item1.SubItems.Add(dr["STOKKODUHEDIYE"].ToString());
                    item1.SubItems.Add(dr["STOKADIHEDIYE"].ToString());
                    item1.SubItems.Add(dr["BIRIMHEDIYEADI"].ToString());
                    item1.SubItems.Add(dr["MIKTARHEDIYE"].ToString());
                    item1.SubItems.Add(dr["ISKONTO"].ToString());
                    lvTumKampanyalar.Items.Add(item1);
                }
                dr.Close();
                conn.Close();
            }
            catch (SqlCeException sqEx)
            {
                MessageBox.Show("Açıklama: " + sqEx.Message, "Kampanyalar Hatası");
            }
        }
        /// <summary>
        /// Reloads the open document's lines from the table named by tabloDetay, joined to ARACSTOK
        /// on stock code, using the numbers in the text boxes. Because of the inner join, lines
        /// whose stock has no ARACSTOK row are not loaded. It then raises idNo to the largest line
        /// ID and loads the campaign lines (KAMPANYAID not 0 or -1) into their own table, where
        /// SIRANO can raise idNo further.
        /// </summary>
        private void siparisTablosuOlustur()
        {
            #region-->Listedeki Dataları Temizleme
            try
            {
                // On the first call the table does not exist, so ds.Tables returns null and the
                // exception is swallowed.
                ds.Tables["STOKHAR"].Clear();
            }
            catch
            {
            }
            #endregion
            #region-->Ürün Bilgilerinin Yüklenmesi

            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);

            string strSQL2;
            try
            {
                conn.Open();
                string strSQL = "SELECT SH.*, ARACSTOK.STOKADI AS STOKADI2,'KARMAKOLIKODU' AS KARMAKOLIKODU,'BIRIMKODU2' AS BIRIMKODU2,ARACSTOK.NEGATIFSATIS FROM " + tabloDetay + " SH, ARACSTOK WHERE ARACSTOK.STOKKODU=SH.STOKKODU AND SH.EVRAKSERI=@evrakSeri AND SH.EVRAKSIRA=@evrakSira AND SH.TIPI=@tipi AND SH.EVRAKTIPI=@evrakTipi AND SH.NORMALIADE=@normalIade ORDER BY SH.ID DESC";
                SqlCeDataAdapter adap = new SqlCeDataAdapter(strSQL, conn);
                adap.SelectCommand.Parameters.AddWithValue("@evrakSeri", txtEvrakSeri.Text);
                adap.SelectCommand.Parameters.AddWithValue("@evrakSira", txtEvrakSira.Text);
                adap.SelectCommand.Parameters.AddWithValue("@tipi", alisSatisTipi ?? "");
                adap.SelectCommand.Parameters.AddWithValue("@evrakTipi", evrakTipi ?? "");
                adap.SelectCommand.Parameters.AddWithValue("@normalIade", normalIade ?? "");
                // FillSchema creates the columns first. The explicit ID primary key is what
                // evrakTakiMiktar's Rows.Contains relies on. FillSchema can mark columns
                // read-only, so each column is then made editable for the grid.
                adap.FillSchema(ds, SchemaType.Source, "STOKHAR");
                adap.Fill(ds, "STOKHAR");
                ds.Tables["STOKHAR"].PrimaryKey = new DataColumn[] { ds.Tables["STOKHAR"].Columns["ID"] };
                foreach (DataColumn col in ds.Tables["STOKHAR"].Columns)
                {
                    col.ReadOnly = false;
                }
                dgSepet.DataSource = ds.Tables["STOKHAR"];
            }
            catch (Exception ex)
            {
                // This return happens before the campaign table is cleared, so STOKHAR_KAMPANYA
                // keeps its earlier contents.
                conn.Close();
                MessageBox.Show("Evrak satırları yüklenirken hata oluştu!\n" + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            #endregion
            // A failed load has returned above with its error shown, so the table exists here.
            foreach (DataRow drw in ds.Tables["STOKHAR"].Rows)
            {
                // idNo only grows: it becomes the largest of its previous value and every line ID.
                // For example, with idNo 10 and IDs 4 and 12 it becomes 12.
                if (int.Parse(drw["ID"].ToString()) > idNo)
                {
                    idNo = int.Parse(drw["ID"].ToString());
                }
            }
            #region-->Kampanya Bilgilerinin Yüklenmesi
            try
            {
                ds.Tables["STOKHAR_KAMPANYA"].Clear();
            }
            catch
            {
            }

            SqlCeDataAdapter adap2;
            try
            {
                #region-->Kampanya Miktarlarının Alınması
                // Same join and filters as the line query, limited to campaign lines and without
                // ordering.
                strSQL2 = "SELECT SH.*, ARACSTOK.STOKADI AS STOKADI2,'KARMAKOLIKODU' AS KARMAKOLIKODU,'BIRIMKODU2' AS BIRIMKODU2,ARACSTOK.NEGATIFSATIS FROM " + tabloDetay + " SH, ARACSTOK WHERE ARACSTOK.STOKKODU=SH.STOKKODU AND SH.EVRAKSERI=@evrakSeri AND SH.EVRAKSIRA=@evrakSira AND SH.TIPI=@tipi AND SH.EVRAKTIPI=@evrakTipi AND SH.NORMALIADE=@normalIade AND SH.KAMPANYAID NOT IN (0,-1)";
                adap2 = new SqlCeDataAdapter(strSQL2, conn);
                adap2.SelectCommand.Parameters.AddWithValue("@evrakSeri", txtEvrakSeri.Text);
                adap2.SelectCommand.Parameters.AddWithValue("@evrakSira", txtEvrakSira.Text);
                adap2.SelectCommand.Parameters.AddWithValue("@tipi", alisSatisTipi ?? "");
                adap2.SelectCommand.Parameters.AddWithValue("@evrakTipi", evrakTipi ?? "");
                adap2.SelectCommand.Parameters.AddWithValue("@normalIade", normalIade ?? "");
                adap2.FillSchema(ds, SchemaType.Source, "STOKHAR_KAMPANYA");
                adap2.Fill(ds, "STOKHAR_KAMPANYA");
                ds.Tables["STOKHAR_KAMPANYA"].PrimaryKey = new DataColumn[] { ds.Tables["STOKHAR_KAMPANYA"].Columns["ID"] };
                foreach (DataColumn col in ds.Tables["STOKHAR_KAMPANYA"].Columns)
                {
                    col.ReadOnly = false;
                }
                foreach (DataRow drw in ds.Tables["STOKHAR_KAMPANYA"].Rows)
                {
                    // Campaign rows compare SIRANO, not ID, so idNo ends as the maximum over line
                    // IDs and campaign SIRANO values. For example, IDs up to 12 and a SIRANO of 15
                    // give 15.
                    if (int.Parse(drw["SIRANO"].ToString()) > idNo)
                    {
                        idNo = int.Parse(drw["SIRANO"].ToString());
                    }
                }
                #endregion
            }
            catch
            {
            }
            // Reached whether or not the campaign load succeeded; campaign errors are silent.
            conn.Close();
            #endregion
        }
        /// <summary>
        /// Copies the customer held in Musteri into labels and fields, guarded by
        /// musteriBilgileriYuklendimi. This method does not set that flag.
        /// </summary>
        private void musteriBilgileriniYukle(string musteriKodu)
        {
            if (!musteriBilgileriYuklendimi)
            {
                txtMusteriKodu.Text = Musteri.MUSTERIKODU.ToString();
                lblMusteriDovizTipi.Text = Musteri.DOVIZTURU.ToString();
                // An empty customer currency falls back to anaDovizTipi. For example, RISKSINIRI
                // 12500.5 with the fallback "TL" shows "12,500.50 TL", with separators taken from
                // the current culture.
                dovizBilgileri[0] = Musteri.DOVIZTURU.ToString() != "" ? Musteri.DOVIZTURU.ToString() : anaDovizTipi;
                lblMusteriUnvan.Text = Musteri.UNVAN.ToString();
                lblMusteriOzelKod1.Text = Musteri.OZELKOD1.ToString();
                lblRisk.Text = string.Format("{0:#,##0.00}", Musteri.RISKSINIRI) + " " + dovizBilgileri[0];

                riskSiniri = float.Parse(Musteri.RISKSINIRI.ToString());

                // Customer discount rates are used only when no salesperson discount has been
                // applied, so the salesperson discount is not overwritten. An empty rate becomes
                // "0".
                if (plasiyerIskontosuUygulandimi == false)
                {
                    txtGenelIskontoYuzde1.Text = Musteri.ISKONTOORANI.ToString() != "" ? Musteri.ISKONTOORANI.ToString() : "0";
                    txtGenelIskontoYuzde2.Text = Musteri.ISKONTOORANI2.ToString() != "" ? Musteri.ISKONTOORANI2.ToString() : "0";
                    txtGenelIskontoYuzde3.Text = Musteri.ISKONTOORANI3.ToString() != "" ? Musteri.ISKONTOORANI3.ToString() : "0";
                }
                // The customer's balance is replaced by the form's bakiye value.
                Musteri.BAKIYE = bakiye;
                musteriIskontoKodu = Musteri.ISKONTOKODU.ToString();
                musteriOzelKoduFiyatListesiIcin = Musteri.OZELKODU.ToString();
                try
                {
                    musterininOdemeVadesi = int.Parse(clsEvraklar.degerBosIse(Musteri.ORTALAMAVADE.ToString(), "0"));
                    // The due date moves forward from its current value by the payment term in
                    // days. A parse failure leaves the date unchanged.
                    dtpVadeTarihi.Value = dtpVadeTarihi.Value.AddDays(musterininOdemeVadesi);
                }
                catch
                {

                }
                // RESMI is derived only from ozelKodKullan, replacing any stored value, so the
                // switch below takes case 0 or case 1.
                if (ozelKodKullan == true)
                {
                    Musteri.RESMI = 0;
                }
                else
                {
                    Musteri.RESMI = 1;
                }
                switch (Musteri.RESMI)
                {
                    case 0:
                        resmiGayriResmi = "0";
                        // The red panel and tab background mark the G document mode.
                        panel1.BackColor = Color.Red;
                        tabPageUrunEkle.BackColor = Color.Red;
                        break;
                    case 1:
                        resmiGayriResmi = "1";
                        break;
                    default:
                        break;
                }
                // int.Parse throws on a non-numeric EFATURA, and there is no catch here.
                eFaturMusterisimi = int.Parse(Musteri.EFATURA.ToString());
                if (resmiGayriResmi == "1")
                    txtKDV.Enabled = true;
                else
                    txtKDV.Enabled = true;
            }
        }
        /// <summary>
        /// Records the current serial, sequence and transaction time, formatted as yyyy-MM-dd
        /// HH:mm:ss, in the first three slots of irsaliyeBugun, which must hold at least three
        /// elements.
        /// </summary>
        private void irsaliyeBilgileriniYukle()
        {
            irsaliyeBugun[0] = txtEvrakSeri.Text;
            irsaliyeBugun[1] = txtEvrakSira.Text;
            irsaliyeBugun[2] = String.Format("{0:yyyy-MM-dd HH:mm:ss}", dtpIslemTarihi.Value);
        }
    }
}
