/*
 * Records scanned quantities against the rows of a pending order document that sits in a local SQL
 * Server CE table named by tabloKontrolDetay. btnEkle_Click can also be reached by pressing Enter
 * in the quantity box. It checks the entered quantity against what is still open on the selected
 * row and reads that row's discounts and price through iskontoBul. It can also log a serial
 * number, then issues UPDATE statements for the delivered quantity and the totals, and resets the
 * form for the next scan. Static fields such as satirID, serinoTakibiVarmi, bulunanSeriNo and
 * girisCikisTipi carry the selected row ID and mode between handlers. stokBul spreads a quantity
 * across open rows of the current document, binding its filters through evrakParametreleriEkle.
 */
using System;
using System.Data.SqlServerCe;
using System.Globalization;
using System.Windows.Forms;

namespace TorbeLix
{
    public partial class frmBekleyenSiparisListesiBaslangic : Form
    {
        /// <summary>
        /// Several cases return without touching the database: a serial number is required but not
        /// yet read, the quantity text is not a number, the second-unit text is invalid, or serial
        /// logging fails. An empty quantity box does nothing at all. Only the success path writes
        /// to tabloKontrolDetay and resets the screen.
        /// </summary>
        private void btnEkle_Click(object sender, System.EventArgs e)
        {
            // Serial-tracked items are counted one piece per scan, so the quantity box is
            // overwritten with 1 before anything reads it.
            if (frmBekleyenSiparisListesiBaslangic.serinoTakibiVarmi == 1)
            {
                this.txtMiktar.Text = "1";
            }
            if (frmBekleyenSiparisListesiBaslangic.serinoTakibiVarmi == 1 && frmBekleyenSiparisListesiBaslangic.bulunanSeriNo == "")
            {
                // Tab index 6 holds the serial number box; the user has to read a serial there
                // before the item can be added.
                this.tabControl1.SelectedIndex = 6;
                this.txtSeriNo.SelectAll();
                this.txtSeriNo.Focus();
                return;
            }
            if (this.txtMiktar.Text != "")
            {
                // The selected unit's two factors give the ratio num = floatValue2 / floatValue,
                // used to move between the chosen unit and the main unit.
                float floatValue = ((MyComboItem)this.cmbBirim.Items[this.cmbBirim.SelectedIndex]).floatValue1;
                float floatValue2 = ((MyComboItem)this.cmbBirim.Items[this.cmbBirim.SelectedIndex]).floatValue2;
                float num = floatValue2 / floatValue;
                float num2 = 0f;
                float num3 = this.eskiSevkEdilenMiktar;
                // num2 is the quantity still allowed on this row: kontrolMiktar minus what was
                // already shipped (eskiSevkEdilenMiktar), scaled by num when the scanned unit
                // differs from the shipping unit. Example: kontrolMiktar 10, already shipped 4,
                // num 12 gives 72.
                if (this.okutulanBirim == this.sevkBirimKodu)
                {
                    num2 = this.kontrolMiktar - num3;
                }
                else
                {
                    num2 = (this.kontrolMiktar - num3) * num;
                }
                // Entered quantity converted the same way, so it can be compared with num2. An
                // empty box is filtered above, and text that is not a number is rejected with a
                // warning.
                float girilenMiktar;
                try
                {
                    // float.Parse here uses the current culture, unlike miktarMetni below, which
                    // accepts only the invariant format.
                    girilenMiktar = float.Parse(this.txtMiktar.Text);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Geçersiz miktar", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    this.txtMiktar.Focus();
                    return;
                }
                // num4 is the entered quantity in the main unit, the amount added to
                // TESLIMANABIRIMMIKTAR. Example: 2 entered with factors 1 and 12 gives 24.
                float num4 = girilenMiktar * floatValue2 / floatValue;
                bool flag = false;
                // The goods-in over-delivery permission lifts the limit only for GIRIS (incoming)
                // movements. In every other case the quantity must fit within num2.
                if (PlasiyerBilgileri.malGirisFazlaIzin)
                {
                    if (frmBekleyenSiparisListesiBaslangic.girisCikisTipi == "GIRIS")
                    {
                        flag = true;
                    }
                    else
                    {
                        if (num4 <= num2)
                        {
                            flag = true;
                        }
                    }
                }
                else
                {
                    if (num4 <= num2)
                    {
                        flag = true;
                    }
                }
                if (flag)
                {
                    // The second-unit box is parsed even when chkIkinciBirim is unchecked, because
                    // its value is always added to KASAMIKTARI. An empty box therefore stops the
                    // add with a warning.
                    string ikinciBirimMiktar = this.miktarMetni(this.txtMiktarIkinciBirim.Text);
                    if (ikinciBirimMiktar == null)
                    {
                        MessageBox.Show("Geçersiz miktar", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        this.txtMiktarIkinciBirim.Focus();
                        return;
                    }
                    float num5 = 0f;
                    float num6 = 0f;
                    float num7 = 0f;
                    float num8 = 0f;
                    float num9 = 0f;
                    float num10 = 0f;
                    // Index layout from iskontoBul: 0 to 3 are ISKONTO1 to ISKONTO4, 4 is
                    // ISKONTOM, 5 the unit price, 6 the exchange rate and 7 the VAT rate. All of
                    // them stay 0 if no row matches.
                    float[] array = this.iskontoBul(this.tabloKontrolDetay, this.txtStokKodu.Text, frmBekleyenSiparisListesiBaslangic.satirID);
                    float num11 = array[5];
                    float num12 = array[7];
                    if (this.chkKdvDahil.Checked)
                    {
                        // With VAT-inclusive prices the VAT is removed before discounting.
                        // Example: 118 at 18% gives 100. The discount amounts below are measured
                        // from this net price too.
                        num11 /= 1f + num12 / 100f;
                        array[5] = num11;
                    }
                    float num13 = array[6];
                    if (num13 == 0f)
                    {
                        num13 = 1f;
                    }
                    // Discounts cascade: each percentage is taken from the price left after the
                    // earlier ones. Each ISKONTO amount is that step's price reduction times the
                    // total shipped quantity num4 + num3. Example: price 100, 10% then 5% gives 90
                    // then 85.5; with quantity 2, num5 = 20 and num6 = (100 - 85.5) * 2 - 20 = 9.
                    // num11 ends as the fully discounted net unit price, and num10 as the sum of
                    // all five amounts.
                    num11 -= num11 * array[0] / 100f;
                    num5 = (array[5] - num11) * (num4 + num3);
                    num11 -= num11 * array[1] / 100f;
                    num6 = (array[5] - num11) * (num4 + num3) - num5;
                    num11 -= num11 * array[2] / 100f;
                    num7 = (array[5] - num11) * (num4 + num3) - num5 - num6;
                    num11 -= num11 * array[3] / 100f;
                    num8 = (array[5] - num11) * (num4 + num3) - num5 - num6 - num7;
                    num11 -= num11 * array[4] / 100f;
                    num9 = (array[5] - num11) * (num4 + num3) - num5 - num6 - num7 - num8;
                    num10 = num5 + num6 + num7 + num8 + num9;
                    string sql = "";
                    // Serial logging runs before any UPDATE, so a failed serial record leaves the
                    // row unchanged. On failure the user is sent back to an emptied serial box.
                    if (frmBekleyenSiparisListesiBaslangic.serinoTakibiVarmi == 1 && frmBekleyenSiparisListesiBaslangic.bulunanSeriNo != "")
                    {
                        bool seriKaydedildi = clsEvrakTek.seriLotHareketKaydet(frmBekleyenSiparisListesiBaslangic.secilenEvrakSeri, int.Parse(frmBekleyenSiparisListesiBaslangic.secilenEvrakSira), 1, frmBekleyenSiparisListesiBaslangic.bulunanSeriNo, this.txtStokKodu.Text, "", "", "", 1f, 1f, this.stokAnaBirimi, frmBekleyenSiparisListesiBaslangic.girisCikisTipi, frmBekleyenSiparisListesiBaslangic.normalIade, frmBekleyenSiparisListesiBaslangic.donusecekEvrakTipi, frmBekleyenSiparisListesiBaslangic.satirID);
                        if (seriKaydedildi)
                        {
                            this.txtSeriNo.Text = "";
                        }
                        else
                        {
                            this.tabControl1.SelectedIndex = 6;
                            this.txtSeriNo.Text = "";
                            this.txtSeriNo.Focus();
                            return;
                        }
                    }
                    string text = "";
                    // The second-unit delivery joins the first UPDATE only when chkIkinciBirim is
                    // checked. ikinciBirimMiktar is already an invariant-culture number string, so
                    // it goes into the SQL text as it is.
                    if (this.chkIkinciBirim.Checked)
                    {
                        text = ",IKINCIBIRIMTESLIMMIKTAR=IKINCIBIRIMTESLIMMIKTAR+" + ikinciBirimMiktar;
                    }
                    // Both branches add num4 to the delivered main-unit quantity and differ only
                    // in how MIKTAR2 grows. Here num4 / num works out to the quantity typed in,
                    // e.g. 24 / 12 = 2. In the other branch the row's own PAY/PAYDA columns scale
                    // num4.
                    if (this.okutulanBirim == this.sevkBirimKodu)
                    {
                        // Within one UPDATE the SET expressions read the row as it was before the
                        // statement, so KALANANABIRIMMIKTAR subtracts num4 again to count the
                        // delivery being added. Example: ANABIRIMMIKTAR 100, TESLIMANABIRIMMIKTAR
                        // 30, num4 24 gives delivered 54 and remaining 46.
                        sql = string.Concat(new object[]
						{
							"UPDATE ",
							this.tabloKontrolDetay,
							" SET OKUMAMIKTARI=OKUMAMIKTARI+1,KASAMIKTARI=KASAMIKTARI+",
							ikinciBirimMiktar,
							",MIKTAR2=(MIKTAR2+",
							(num4 / num).ToString(CultureInfo.InvariantCulture),
							"),TESLIMANABIRIMMIKTAR=TESLIMANABIRIMMIKTAR+",
							num4.ToString(CultureInfo.InvariantCulture),
							",KALANANABIRIMMIKTAR=ANABIRIMMIKTAR-TESLIMANABIRIMMIKTAR-",
							num4.ToString(CultureInfo.InvariantCulture),
							text,
							" WHERE STOKKODU='",
							this.txtStokKodu.Text.Replace("'", "''"),
							"' AND ID=",
							frmBekleyenSiparisListesiBaslangic.satirID
						});
                        clsIslemler.sqlCalistir(sql, false);
                        // This totals UPDATE has to run after the quantity UPDATE, because it
                        // multiplies the already increased TESLIMANABIRIMMIKTAR by the net price
                        // num11. GENELTOPLAM is the subtotal plus VAT at the row's KDVORANI.
                        // Numbers are written with the current culture, with a comma swapped for a
                        // dot.
                        sql = string.Concat(new string[]
						{
							"UPDATE ",
							this.tabloKontrolDetay,
							" SET ARATOPLAM=(TESLIMANABIRIMMIKTAR*",
							num11.ToString().Replace(",", "."),
							"), KDVTOPLAMI=(TESLIMANABIRIMMIKTAR*",
							num11.ToString().Replace(",", "."),
							"*KDVORANI/100), GENELTOPLAM=(TESLIMANABIRIMMIKTAR*",
							num11.ToString().Replace(",", "."),
							")+(TESLIMANABIRIMMIKTAR*",
							num11.ToString().Replace(",", "."),
							"*KDVORANI/100), ISKONTO1TUTAR = '",
							num5.ToString().Replace(",", "."),
							"', ISKONTO2TUTAR = '",
							num6.ToString().Replace(",", "."),
							"', ISKONTO3TUTAR = '",
							num7.ToString().Replace(",", "."),
							"', ISKONTO4TUTAR = '",
							num8.ToString().Replace(",", "."),
							"', ISKONTOMTUTAR = '",
							num9.ToString().Replace(",", "."),
							"', ISKONTOTOPLAMI = '",
							num10.ToString().Replace(",", "."),
							"' WHERE STOKKODU='",
							this.txtStokKodu.Text.Replace("'", "''"),
							"' AND ID=",
							frmBekleyenSiparisListesiBaslangic.satirID
						});
                        clsIslemler.sqlCalistir(sql, false);
                    }
                    else
                    {
                        // Same as the branch above, except that MIKTAR2 grows by num4 * PAY /
                        // PAYDA, using the row's columns.
                        sql = string.Concat(new object[]
						{
							"UPDATE ",
							this.tabloKontrolDetay,
							" SET OKUMAMIKTARI=OKUMAMIKTARI+1,KASAMIKTARI=KASAMIKTARI+",
							ikinciBirimMiktar,
							",MIKTAR2=(MIKTAR2+(",
							num4.ToString(CultureInfo.InvariantCulture),
							")*PAY/PAYDA),TESLIMANABIRIMMIKTAR=TESLIMANABIRIMMIKTAR+",
							num4.ToString(CultureInfo.InvariantCulture),
							",KALANANABIRIMMIKTAR=ANABIRIMMIKTAR-TESLIMANABIRIMMIKTAR-",
							num4.ToString(CultureInfo.InvariantCulture),
							text,
							" WHERE STOKKODU='",
							this.txtStokKodu.Text.Replace("'", "''"),
							"' AND ID=",
							frmBekleyenSiparisListesiBaslangic.satirID
						});
                        clsIslemler.sqlCalistir(sql, false);
                        // Same totals UPDATE as above; it too relies on the quantity UPDATE just
                        // before it having run.
                        sql = string.Concat(new string[]
						{
							"UPDATE ",
							this.tabloKontrolDetay,
							" SET ARATOPLAM=(TESLIMANABIRIMMIKTAR*",
							num11.ToString().Replace(",", "."),
							"), KDVTOPLAMI=(TESLIMANABIRIMMIKTAR*",
							num11.ToString().Replace(",", "."),
							"*KDVORANI/100), GENELTOPLAM=(TESLIMANABIRIMMIKTAR*",
							num11.ToString().Replace(",", "."),
							")+(TESLIMANABIRIMMIKTAR*",
							num11.ToString().Replace(",", "."),
							"*KDVORANI/100), ISKONTO1TUTAR = '",
							num5.ToString().Replace(",", "."),
							"', ISKONTO2TUTAR = '",
							num6.ToString().Replace(",", "."),
							"', ISKONTO3TUTAR = '",
							num7.ToString().Replace(",", "."),
							"', ISKONTO4TUTAR = '",
							num8.ToString().Replace(",", "."),
							"', ISKONTOMTUTAR = '",
							num9.ToString().Replace(",", "."),
							"', ISKONTOTOPLAMI = '",
							num10.ToString().Replace(",", "."),
							"' WHERE STOKKODU='",
							this.txtStokKodu.Text.Replace("'", "''"),
							"' AND ID=",
							frmBekleyenSiparisListesiBaslangic.satirID
						});
                        clsIslemler.sqlCalistir(sql, false);
                    }
                    if (this.chkIkinciBirim.Checked)
                    {
                        // This runs after the first UPDATE added to IKINCIBIRIMTESLIMMIKTAR, so
                        // ACIKLAMA receives the running second-unit total.
                        sql = string.Concat(new string[]
						{
							"UPDATE ",
							this.tabloKontrolDetay,
							" SET ACIKLAMA=IKINCIBIRIMTESLIMMIKTAR WHERE STOKKODU='",
							this.txtStokKodu.Text.Replace("'", "''"),
							"' AND ID=",
							frmBekleyenSiparisListesiBaslangic.satirID
						});
                        clsIslemler.sqlCalistir(sql, false);
                    }
                    // Success path: the per-item quantities are cleared before Listele3 reloads
                    // the list, so the next scan starts from zero, and focus returns to the
                    // barcode box.
                    this.kontrolMiktar = (this.eskiSevkEdilenMiktar = (this.miktar2 = 0f));
                    Listele3();
                    this.lblCevrim.Text = "1/1";
                    this.lblSevkMiktarOzet.Text = "";
                    this.txtBarkod.Text = "";
                    this.txtStokKodu.Text = "";
                    stokAra("", "");
                    stokBilgileriniYukle("");
                    this.txtMiktar.Text = "1";
                    this.lblOzelKod.Text = "";
                    this.okutulanBirim = "";
                    this.okutulanPay = 1f;
                    this.okutulanPayda = 1f;
                    frmBekleyenSiparisListesiBaslangic.bulunanSeriNo = "";
                    frmBekleyenSiparisListesiBaslangic.serinoTakibiVarmi = 0;
                    // satirID goes back to 0 only when no islemTipi was set; otherwise the row ID
                    // is kept. islemTipi is cleared either way.
                    if (frmBekleyenSiparisListesiBaslangic.islemTipi == "")
                    {
                        frmBekleyenSiparisListesiBaslangic.satirID = "0";
                    }
                    frmBekleyenSiparisListesiBaslangic.islemTipi = "";
                    this.txtBarkod.Focus();
                    this.cmbBirim.Enabled = true;
                    this.evrakDegistirildiMi = true;
                    return;
                }
                // Reached when the quantity exceeds num2, and nothing is written. The allowed
                // amount is shown next to stokBulgileri[3] and again, scaled by okutulanPay /
                // okutulanPayda, in the shipping unit.
                MessageBox.Show(string.Concat(new object[]
					{
						"Sevk edebileceğiniz miktar: ",
						num2.ToString(),
						" ",
						this.stokBilgileri[3],
						"\nYada ",
						num2 * this.okutulanPay / this.okutulanPayda,
						" ",
						this.sevkBirimKodu,
						" kadar sevk edebilirsiniz"
					}), "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                this.txtMiktar.Focus();
            }
        }

        /// <summary>
        /// Returns the text as an invariant-culture number string, or null when it is null, not a
        /// number, NaN or infinite, so the result can go straight into SQL text. Only a dot works
        /// as the decimal separator: "2.5" gives "2.5", "2,5" gives null and " 3 " gives "3".
        /// </summary>
        private string miktarMetni(string metin)
        {
            double deger;
            if (metin == null || !double.TryParse(metin.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out deger) || double.IsNaN(deger) || double.IsInfinity(deger))
            {
                return null;
            }
            return deger.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Reads the discount, price, exchange-rate and VAT fields of the first row matching the
        /// stock code and row ID, and returns them as eight floats in select order. When no row
        /// matches, or a SqlCeException is reported through clsSistem.sqlExceptionGoster, the
        /// values not read stay 0. The stock code is a parameter, while the row ID is written into
        /// the SQL text; column values are parsed in the current culture.
        /// </summary>
        private float[] iskontoBul(string tabloKontrolDetay, string stokKodu, string satirNumarasi)
        {
            float[] array = new float[8];
            string cmdText = string.Concat(new string[]
			{
				"SELECT ISKONTO1, ISKONTO2, ISKONTO3, ISKONTO4, ISKONTOM, BFIYAT AS BIRIMFIYAT,DOVIZKURU,KDVORANI FROM ",
				tabloKontrolDetay,
				" WHERE STOKKODU=@stokKodu AND ID=",
				satirNumarasi
			});
            SqlCeConnection sqlCeConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                sqlCeConnection.Open();
                SqlCeCommand sqlCeCommand = new SqlCeCommand(cmdText, sqlCeConnection);
                sqlCeCommand.Parameters.AddWithValue("@stokKodu", stokKodu ?? "");
                SqlCeDataReader sqlCeDataReader = sqlCeCommand.ExecuteReader();
                if (sqlCeDataReader.Read())
                {
                    array[0] = float.Parse(sqlCeDataReader["ISKONTO1"].ToString());
                    array[1] = float.Parse(sqlCeDataReader["ISKONTO2"].ToString());
                    array[2] = float.Parse(sqlCeDataReader["ISKONTO3"].ToString());
                    array[3] = float.Parse(sqlCeDataReader["ISKONTO4"].ToString());
                    array[4] = float.Parse(sqlCeDataReader["ISKONTOM"].ToString());
                    array[5] = float.Parse(sqlCeDataReader["BIRIMFIYAT"].ToString());
                    array[6] = float.Parse(sqlCeDataReader["DOVIZKURU"].ToString());
                    array[7] = float.Parse(sqlCeDataReader["KDVORANI"].ToString());
                }
                sqlCeDataReader.Close();
                sqlCeDataReader.Dispose();
                sqlCeConnection.Close();
            }
            catch (SqlCeException exception)
            {
                sqlCeConnection.Close();
                clsSistem.sqlExceptionGoster(exception, cmdText, "İskonto bilgilerini okurken hata oluştu!", this.Name);
            }
            return array;
        }

        /// <summary>
        /// Binds the parameters that identify the current document and the stock code, turning null
        /// into empty strings. The names match the filter text s in stokBul, and both of its
        /// queries call this method, so a new document condition has to be added in both places.
        /// </summary>
        private void evrakParametreleriEkle(SqlCeCommand komut, string stokKodu)
        {
            komut.Parameters.AddWithValue("@evrakSeri", frmBekleyenSiparisListesiBaslangic.secilenEvrakSeri ?? "");
            komut.Parameters.AddWithValue("@evrakSira", frmBekleyenSiparisListesiBaslangic.secilenEvrakSira ?? "");
            komut.Parameters.AddWithValue("@tipi", frmBekleyenSiparisListesiBaslangic.alisSatisTipi ?? "");
            komut.Parameters.AddWithValue("@evrakTipi", frmBekleyenSiparisListesiBaslangic.secilenEvrakTipi ?? "");
            komut.Parameters.AddWithValue("@normalIade", frmBekleyenSiparisListesiBaslangic.normalIade ?? "");
            komut.Parameters.AddWithValue("@stokKodu", stokKodu ?? "");
        }

        /// <summary>
        /// Finds open rows (MIKTAR greater than MIKTAR2) of the current document for the stock code
        /// and unit. It builds "ID||remaining" entries joined by ";;" and stops once the summed
        /// remaining reaches eklenenMiktar. Example: rows ID 5 with 3 left and ID 7 with 4 left,
        /// asking for 5, give "5||3;;7||4". If the rows run out first, a second query without the
        /// unit and open filters adds only its first row.
        /// </summary>
        private string stokBul(string stokKodu, string birimKodu, float eklenenMiktar)
        {
            float num = 0f;
            float num2 = 0f;
            string s = " AND EVRAKSERI=@evrakSeri AND EVRAKSIRA=@evrakSira AND TIPI=@tipi AND EVRAKTIPI=@evrakTipi AND NORMALIADE=@normalIade";
            string text = "";
            SqlCeConnection sqlCeConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);
            string cmdText = string.Concat(new string[]
			{
				"SELECT * FROM ",
				this.tabloKontrolDetay,
				" WHERE 1=1 ",
				s,
				" AND STOKKODU=@stokKodu AND BIRIMKODU=@birimKodu AND MIKTAR>MIKTAR2"
			});
            string result;
            try
            {
                sqlCeConnection.Open();
                SqlCeCommand sqlCeCommand = new SqlCeCommand(cmdText, sqlCeConnection);
                this.evrakParametreleriEkle(sqlCeCommand, stokKodu);
                sqlCeCommand.Parameters.AddWithValue("@birimKodu", birimKodu ?? "");
                SqlCeDataReader sqlCeDataReader = sqlCeCommand.ExecuteReader();
                while (sqlCeDataReader.Read())
                {
                    // num is the running total over all rows read so far; num2 is this row's own
                    // remaining quantity.
                    num += float.Parse(sqlCeDataReader["MIKTAR"].ToString()) - float.Parse(sqlCeDataReader["MIKTAR2"].ToString());
                    num2 = float.Parse(sqlCeDataReader["MIKTAR"].ToString()) - float.Parse(sqlCeDataReader["MIKTAR2"].ToString());
                    text = text + sqlCeDataReader["ID"].ToString() + "||" + num2.ToString().Replace(",", ".");
                    // Closes the reader and connection before returning.
                    if (num >= eklenenMiktar)
                    {
                        sqlCeDataReader.Close();
                        sqlCeConnection.Close();
                        result = text;
                        return result;
                    }
                    text += ";;";
                }
                sqlCeDataReader.Close();
                // Still short after every matching row: the fallback query is read with if rather
                // than while, so at most one more entry is added. When the total still falls
                // short, the result ends with ";;". After a database error, whatever was gathered
                // is returned.
                if (num < eklenenMiktar)
                {
                    cmdText = string.Concat(new object[]
					{
						"SELECT * FROM ",
						this.tabloKontrolDetay,
						" WHERE 1=1 ",
						s,
						" AND STOKKODU=@stokKodu"
					});
                    sqlCeCommand = new SqlCeCommand(cmdText, sqlCeConnection);
                    this.evrakParametreleriEkle(sqlCeCommand, stokKodu);
                    sqlCeDataReader = sqlCeCommand.ExecuteReader();
                    if (sqlCeDataReader.Read())
                    {
                        num += float.Parse(sqlCeDataReader["MIKTAR"].ToString()) - float.Parse(sqlCeDataReader["MIKTAR2"].ToString());
                        num2 = float.Parse(sqlCeDataReader["MIKTAR"].ToString()) - float.Parse(sqlCeDataReader["MIKTAR2"].ToString());
                        text = text + sqlCeDataReader["ID"].ToString() + "||" + num2.ToString().Replace(",", ".");
                        if (num >= eklenenMiktar)
                        {
                            sqlCeDataReader.Close();
                            sqlCeConnection.Close();
                            result = text;
                            return result;
                        }
                        text += ";;";
                    }
                    sqlCeDataReader.Close();
                    sqlCeDataReader.Dispose();
                }
                sqlCeConnection.Close();
            }
            catch (SqlCeException exception)
            {
                sqlCeConnection.Close();
                clsSistem.sqlExceptionGoster(exception, cmdText, "Stok bilgisine ulaşırken hata oluştu", this.Name);
            }
            return text;
        }

        /// <summary>
        /// Returns focus to the barcode box when serial reading is toggled, so the next scan goes
        /// there.
        /// </summary>
        private void cbSeriOkuma_CheckStateChanged(object sender, System.EventArgs e)
        {
            this.txtBarkod.Focus();
        }

        private void cmbAlisSatisTipi_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            frmBekleyenSiparisListesiBaslangic.alisSatisTipi = this.cmbAlisSatisTipi.Text;
            if (frmBekleyenSiparisListesiBaslangic.alisSatisTipi == "SATIS")
            {
                frmBekleyenSiparisListesiBaslangic.girisCikisTipi = "CIKIS";
                this.panel2.Visible = true;
            }
            else
            {
                frmBekleyenSiparisListesiBaslangic.girisCikisTipi = "GIRIS";
                this.panel2.Visible = false;
            }
            evrakNumarasiYukle();
        }

        /// <summary>
        /// The Enter key submits: it repeats the serial-number guard, then calls btnGuncelle_Click
        /// when btnGuncelle shows "_" and btnEkle_Click otherwise, passing on its own sender and
        /// event args. Other keys are left to the text box.
        /// </summary>
        private void txtMiktar_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (frmBekleyenSiparisListesiBaslangic.serinoTakibiVarmi == 1 && frmBekleyenSiparisListesiBaslangic.bulunanSeriNo == "")
                {
                    this.tabControl1.SelectedIndex = 6;
                    this.txtSeriNo.SelectAll();
                    this.txtSeriNo.Focus();
                    return;
                }
                if (this.btnGuncelle.Text == "_")
                {
                    this.btnGuncelle_Click(sender, e);
                    return;
                }
                this.btnEkle_Click(sender, e);
            }
        }
    }
}
