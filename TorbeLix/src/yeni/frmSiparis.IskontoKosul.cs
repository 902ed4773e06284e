/*
 * Looks up discounts for an order line in a local SQL Server CE database and loads a picked
 * product into the order form's entry fields. iskontoListele fills the unit and four discount
 * boxes directly from the first matching ISKONTOLAR row. iskontoListele_netsisicinuyarlama instead
 * collects a five-slot array, passes it through ekKosullariGetir and ekKosulCalistir, and only
 * then writes it to the form. The extra conditions come from EKKOSULLAR; they may change the array
 * or the campaign code list in stokBilgileri[5], and they show free-goods campaign messages. Grid
 * click handlers select rows or load a product, and a button prints the collection document.
 */
using System;
using System.Windows.Forms;

namespace TorbeLix.yeni
{
    public partial class frmSiparis : Form
    {
        /// <summary>
        /// Every query parameter in this file goes through here. A null value becomes an empty
        /// string, so a missing code is compared as '' instead of being bound as null.
        /// </summary>
        private void sorguParametresiEkle(System.Data.SqlServerCe.SqlCeCommand cmdSorgu, string ad, string deger)
        {
            cmdSorgu.Parameters.AddWithValue(ad, deger == null ? "" : deger);
        }

        /// <summary>
        /// Fills the unit and the four discount boxes from the first ISKONTOLAR row found by up to
        /// four queries. Each query runs only when the previous one found nothing: stock with the
        /// customer's discount code, stock alone, sub-category with the discount code, then
        /// sub-category alone. Only active rows for this customer or for the general code '0'
        /// qualify. When no step finds a row, the boxes keep what they held before.
        /// </summary>
        private void iskontoListele(string stokKodu, string musteriKodu)
        {
            Boolean bulunduMu = false;
            String altKategoriKod = "";
            String kondisyon = "";
            String iskOzelKod = "";

            // The sub-category comes from the stock card and the discount code from the customer
            // card. An empty sub-category switches the category steps to the placeholder condition
            // below.
            altKategoriKod = clsEvrakTek.stokKartindanBul(stokKodu, "ALTKATEGORIKODU2");
            iskOzelKod = clsEvrakTek.musteriKartindanBul(musteriKodu, "ISKONTOKODU");

            // Without a category code the category steps are given a code that no row is expected
            // to have, so they find nothing (as frmSiparisYeni does).
            if (altKategoriKod != "") { kondisyon = " AND KATEGORIKODU=@kategoriKodu"; }
            else { kondisyon = " AND KATEGORIKODU='xxxxxxxxxxxxxxxxxxxxx'"; }

            // One connection serves all four steps. Each reader is closed before the next step
            // creates its command.
            System.Data.SqlServerCe.SqlCeConnection ceConn = new System.Data.SqlServerCe.SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                ceConn.Open();

                // ORDER BY MUSTERIKODU DESC puts this customer's rows ahead of general '0' rows
                // whenever the customer code compares greater than '0'. For example, codes 'M01'
                // and '0' read 'M01' first, so the customer-specific discount wins.
                String sqlSorgu = "SELECT * FROM ISKONTOLAR WHERE STOKKODU=@stokKodu AND AKTIF=1 AND (MUSTERIKODU='0' OR MUSTERIKODU=@musteriKodu) AND ISKONTOKODU=@iskontoKodu ORDER BY MUSTERIKODU DESC,STOKKODU DESC";
                System.Data.SqlServerCe.SqlCeCommand cmdSorgu = new System.Data.SqlServerCe.SqlCeCommand(sqlSorgu, ceConn);
                sorguParametresiEkle(cmdSorgu, "@stokKodu", stokKodu);
                sorguParametresiEkle(cmdSorgu, "@musteriKodu", musteriKodu);
                sorguParametresiEkle(cmdSorgu, "@iskontoKodu", iskOzelKod);
                System.Data.SqlServerCe.SqlCeDataReader dr = cmdSorgu.ExecuteReader();
                // Only the first row is used; any later matches are ignored.
                if (dr.Read())
                {
                    cmbBirim.Text = dr["BIRIM"].ToString();
                    txtIskonto1.Text = dr["ISKONTO1"].ToString();
                    txtIskonto2.Text = dr["ISKONTO2"].ToString();
                    txtIskonto3.Text = dr["ISKONTO3"].ToString();
                    txtIskonto4.Text = dr["ISKONTO4"].ToString();
                    bulunduMu = true;
                }
                else
                {
                    bulunduMu = false;
                }
                dr.Close();

                if (!bulunduMu)
                {
                    // The second step drops the discount-code filter, so any active row for this
                    // stock with a matching customer qualifies.
                    sqlSorgu = "SELECT * FROM ISKONTOLAR WHERE STOKKODU=@stokKodu AND AKTIF=1 AND (MUSTERIKODU='0' OR MUSTERIKODU=@musteriKodu) ORDER BY MUSTERIKODU DESC,STOKKODU DESC";
                    cmdSorgu = new System.Data.SqlServerCe.SqlCeCommand(sqlSorgu, ceConn);
                    sorguParametresiEkle(cmdSorgu, "@stokKodu", stokKodu);
                    sorguParametresiEkle(cmdSorgu, "@musteriKodu", musteriKodu);
                    dr = cmdSorgu.ExecuteReader();
                    if (dr.Read())
                    {
                        cmbBirim.Text = dr["BIRIM"].ToString();
                        txtIskonto1.Text = dr["ISKONTO1"].ToString();
                        txtIskonto2.Text = dr["ISKONTO2"].ToString();
                        txtIskonto3.Text = dr["ISKONTO3"].ToString();
                        txtIskonto4.Text = dr["ISKONTO4"].ToString();
                        bulunduMu = true;
                    }
                    else
                    {
                        bulunduMu = false;
                    }
                    dr.Close();
                }

                if (!bulunduMu)
                {
                    // The category steps filter on KATEGORIKODU through kondisyon instead of
                    // STOKKODU, and sort by category within the customer order. @kategoriKodu is
                    // bound only when the condition contains it; the placeholder condition needs
                    // no parameter.
                    sqlSorgu = "SELECT * FROM ISKONTOLAR WHERE (1=1 " + kondisyon + ") AND AKTIF=1 AND (MUSTERIKODU='0' OR MUSTERIKODU=@musteriKodu) AND ISKONTOKODU=@iskontoKodu " + "ORDER BY MUSTERIKODU DESC,KATEGORIKODU DESC";
                    cmdSorgu = new System.Data.SqlServerCe.SqlCeCommand(sqlSorgu, ceConn);
                    if (altKategoriKod != "") { sorguParametresiEkle(cmdSorgu, "@kategoriKodu", altKategoriKod); }
                    sorguParametresiEkle(cmdSorgu, "@musteriKodu", musteriKodu);
                    sorguParametresiEkle(cmdSorgu, "@iskontoKodu", iskOzelKod);
                    dr = cmdSorgu.ExecuteReader();
                    if (dr.Read())
                    {
                        cmbBirim.Text = dr["BIRIM"].ToString();
                        txtIskonto1.Text = dr["ISKONTO1"].ToString();
                        txtIskonto2.Text = dr["ISKONTO2"].ToString();
                        txtIskonto3.Text = dr["ISKONTO3"].ToString();
                        txtIskonto4.Text = dr["ISKONTO4"].ToString();
                        bulunduMu = true;
                    }
                    else
                    {
                        bulunduMu = false;
                    }
                    dr.Close();

                    if (!bulunduMu)
                    {
                        // The last step matches the category with any discount code.
                        sqlSorgu = "SELECT * FROM ISKONTOLAR WHERE (1=1 " + kondisyon + ") AND AKTIF=1 AND (MUSTERIKODU='0' OR MUSTERIKODU=@musteriKodu) ORDER BY MUSTERIKODU DESC,KATEGORIKODU DESC";
                        cmdSorgu = new System.Data.SqlServerCe.SqlCeCommand(sqlSorgu, ceConn);
                        if (altKategoriKod != "") { sorguParametresiEkle(cmdSorgu, "@kategoriKodu", altKategoriKod); }
                        sorguParametresiEkle(cmdSorgu, "@musteriKodu", musteriKodu);
                        dr = cmdSorgu.ExecuteReader();
                        if (dr.Read())
                        {
                            cmbBirim.Text = dr["BIRIM"].ToString();
                            txtIskonto1.Text = dr["ISKONTO1"].ToString();
                            txtIskonto2.Text = dr["ISKONTO2"].ToString();
                            txtIskonto3.Text = dr["ISKONTO3"].ToString();
                            txtIskonto4.Text = dr["ISKONTO4"].ToString();
                            bulunduMu = true;
                        }
                        else
                        {
                            bulunduMu = false;
                        }
                        dr.Close();
                    }
                }

                ceConn.Close();
            }
            catch (System.Data.SqlServerCe.SqlCeException exc)
            {
                // On a SqlCe error the connection is closed and the message shown. Boxes already
                // filled by an earlier successful step stay filled.
                ceConn.Close();
                MessageBox.Show("İskontolar yüklenmeye çalışırken hata oluştu: " +
                    "Teknik Bilgi: " + exc.Message.ToString());
            }
        }

        /// <summary>
        /// Collects the discount in a five-slot array: slots 0–3 hold the four rates, and slot 4
        /// holds a fixed amount when the row's ORANTUTAR is 'T'. Up to four lookups run until one
        /// hits: stock with the code picked in cmbIskontoKodKodu, stock-or-category with that code,
        /// stock with an empty discount code, then stock-or-category with an empty code. The array
        /// then passes through ekKosullariGetir before it is written to the form.
        /// </summary>
        private void iskontoListele_netsisicinuyarlama(string stokKodu, string musteriKodu)
        {
            Boolean bulunduMu = false;
            String altKategoriKod = "";
            String iskOzelKod = "";

            // Here the discount code comes from the combo on the form, not from the customer card.
            iskOzelKod = cmbIskontoKodKodu.Text;
            float[] iskontolar = { 0, 0, 0, 0, 0 };

            // The stock card's campaign and discount codes feed the CASE below. A row whose
            // KODTIPI is 'KAMPANYAKODU' is compared with the campaign code, and one with
            // 'ISKONTOKODU' with the stock's discount code. Any other KODTIPI yields NULL, so that
            // OR branch matches nothing.
            String kampanyaKodu = clsStok.stokKartindanBul(stokKodu, "KAMPANYAKODU");
            String stokIskontoKodu = clsStok.stokKartindanBul(stokKodu, "ISKONTOKODU");
            altKategoriKod = "OR KATEGORIKODU=(CASE WHEN KODTIPI='KAMPANYAKODU' THEN @kampanyaKodu " +
             "WHEN KODTIPI='ISKONTOKODU' THEN @stokIskontoKodu END)";

            System.Data.SqlServerCe.SqlCeConnection ceConn = new System.Data.SqlServerCe.SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                ceConn.Open();

                // ORDER BY BASLANGICTARIHI DESC takes the row with the latest start date first,
                // rather than ordering by customer as iskontoListele does.
                String sqlSorgu = "SELECT * FROM ISKONTOLAR WHERE STOKKODU=@stokKodu AND AKTIF=1 AND (MUSTERIKODU='0' OR MUSTERIKODU=@musteriKodu) AND ISKONTOKODU=@iskontoKodu ORDER BY BASLANGICTARIHI DESC";
                System.Data.SqlServerCe.SqlCeCommand cmdSorgu = new System.Data.SqlServerCe.SqlCeCommand(sqlSorgu, ceConn);
                sorguParametresiEkle(cmdSorgu, "@stokKodu", stokKodu);
                sorguParametresiEkle(cmdSorgu, "@musteriKodu", musteriKodu);
                sorguParametresiEkle(cmdSorgu, "@iskontoKodu", iskOzelKod);
                System.Data.SqlServerCe.SqlCeDataReader dr = cmdSorgu.ExecuteReader();
                if (dr.Read())
                {
                    cmbBirim.Text = dr["BIRIM"].ToString();
                    // A 'T' row gives an amount in TUTAR, stored in slot 4, and the rates stay 0;
                    // any other value reads ISKONTO1–4 into slots 0–3. If float.Parse cannot read
                    // a value, it raises an exception that the SqlCeException handler below does
                    // not catch.
                    if (dr["ORANTUTAR"].ToString() == "T") { iskontolar[4] = float.Parse(dr["TUTAR"].ToString()); }
                    else
                    {
                        iskontolar[0] = float.Parse(dr["ISKONTO1"].ToString());
                        iskontolar[1] = float.Parse(dr["ISKONTO2"].ToString());
                        iskontolar[2] = float.Parse(dr["ISKONTO3"].ToString());
                        iskontolar[3] = float.Parse(dr["ISKONTO4"].ToString());
                    }
                    bulunduMu = true;
                }
                else
                {
                    bulunduMu = false;
                }
                dr.Close();

                if (!bulunduMu)
                {
                    // The parenthesised OR widens the match to category rows picked by the CASE.
                    // All three codes are bound even when empty, because the text always contains
                    // their placeholders.
                    sqlSorgu = "SELECT * FROM ISKONTOLAR WHERE (STOKKODU=@stokKodu " + altKategoriKod + ") AND AKTIF=1 AND " +
                    "(MUSTERIKODU='0' OR MUSTERIKODU=@musteriKodu) AND ISKONTOKODU=@iskontoKodu ORDER BY BASLANGICTARIHI DESC";
                    cmdSorgu = new System.Data.SqlServerCe.SqlCeCommand(sqlSorgu, ceConn);
                    sorguParametresiEkle(cmdSorgu, "@stokKodu", stokKodu);
                    sorguParametresiEkle(cmdSorgu, "@kampanyaKodu", kampanyaKodu);
                    sorguParametresiEkle(cmdSorgu, "@stokIskontoKodu", stokIskontoKodu);
                    sorguParametresiEkle(cmdSorgu, "@musteriKodu", musteriKodu);
                    sorguParametresiEkle(cmdSorgu, "@iskontoKodu", iskOzelKod);
                    dr = cmdSorgu.ExecuteReader();
                    if (dr.Read())
                    {
                        cmbBirim.Text = dr["BIRIM"].ToString();
                        if (dr["ORANTUTAR"].ToString() == "T") { iskontolar[4] = float.Parse(dr["TUTAR"].ToString()); }
                        else
                        {
                            iskontolar[0] = float.Parse(dr["ISKONTO1"].ToString());
                            iskontolar[1] = float.Parse(dr["ISKONTO2"].ToString());
                            iskontolar[2] = float.Parse(dr["ISKONTO3"].ToString());
                            iskontolar[3] = float.Parse(dr["ISKONTO4"].ToString());
                        }
                        bulunduMu = true;
                    }
                    else
                    {
                        bulunduMu = false;
                    }
                    dr.Close();
                }

                if (!bulunduMu)
                {
                    // Steps three and four look for rows whose ISKONTOKODU is empty, that is, rows
                    // that apply without a discount code.
                    sqlSorgu = "SELECT * FROM ISKONTOLAR WHERE STOKKODU=@stokKodu AND AKTIF=1 AND (MUSTERIKODU='0' OR MUSTERIKODU=@musteriKodu) AND ISKONTOKODU='' ORDER BY BASLANGICTARIHI DESC";
                    cmdSorgu = new System.Data.SqlServerCe.SqlCeCommand(sqlSorgu, ceConn);
                    sorguParametresiEkle(cmdSorgu, "@stokKodu", stokKodu);
                    sorguParametresiEkle(cmdSorgu, "@musteriKodu", musteriKodu);
                    dr = cmdSorgu.ExecuteReader();
                    if (dr.Read())
                    {
                        cmbBirim.Text = dr["BIRIM"].ToString();
                        if (dr["ORANTUTAR"].ToString() == "T") { iskontolar[4] = float.Parse(dr["TUTAR"].ToString()); }
                        else
                        {
                            iskontolar[0] = float.Parse(dr["ISKONTO1"].ToString());
                            iskontolar[1] = float.Parse(dr["ISKONTO2"].ToString());
                            iskontolar[2] = float.Parse(dr["ISKONTO3"].ToString());
                            iskontolar[3] = float.Parse(dr["ISKONTO4"].ToString());
                        }
                        bulunduMu = true;
                    }
                    else
                    {
                        bulunduMu = false;
                    }
                    dr.Close();

                    if (!bulunduMu)
                    {
                        sqlSorgu = "SELECT * FROM ISKONTOLAR WHERE (STOKKODU=@stokKodu " + altKategoriKod + ") AND AKTIF=1 AND (MUSTERIKODU='0' OR MUSTERIKODU=@musteriKodu) AND ISKONTOKODU='' ORDER BY BASLANGICTARIHI DESC";
                        cmdSorgu = new System.Data.SqlServerCe.SqlCeCommand(sqlSorgu, ceConn);
                        sorguParametresiEkle(cmdSorgu, "@stokKodu", stokKodu);
                        sorguParametresiEkle(cmdSorgu, "@kampanyaKodu", kampanyaKodu);
                        sorguParametresiEkle(cmdSorgu, "@stokIskontoKodu", stokIskontoKodu);
                        sorguParametresiEkle(cmdSorgu, "@musteriKodu", musteriKodu);
                        dr = cmdSorgu.ExecuteReader();
                        if (dr.Read())
                        {
                            cmbBirim.Text = dr["BIRIM"].ToString();
                            if (dr["ORANTUTAR"].ToString() == "T") { iskontolar[4] = float.Parse(dr["TUTAR"].ToString()); }
                            else
                            {
                                iskontolar[0] = float.Parse(dr["ISKONTO1"].ToString());
                                iskontolar[1] = float.Parse(dr["ISKONTO2"].ToString());
                                iskontolar[2] = float.Parse(dr["ISKONTO3"].ToString());
                                iskontolar[3] = float.Parse(dr["ISKONTO4"].ToString());
                            }
                            bulunduMu = true;
                        }
                        else
                        {
                            // When no step matched, all five slots end at zero.
                            bulunduMu = false;
                            iskontolar[0] = 0;
                            iskontolar[1] = 0;
                            iskontolar[2] = 0;
                            iskontolar[3] = 0;
                            iskontolar[4] = 0;
                        }
                        dr.Close();
                    }
                }

                ceConn.Close();
            }
            catch (System.Data.SqlServerCe.SqlCeException exc)
            {
                ceConn.Close();
                MessageBox.Show("İskontolar yüklenmeye çalışırken hata oluştu: " +
                    "Teknik Bilgi: " + exc.Message.ToString());
            }

            // This runs after the lookups even when they stopped on a SqlCe error, so the extra
            // conditions still see and change the array.
            ekKosullariGetir(stokKodu, iskontolar);

            // A zero amount slot means the row gave rates. For example, {10,5,0,0,0} writes 10 and
            // 5 to the first two boxes. {0,0,0,0,25} writes only 25 to txtFiyat and leaves the
            // rate boxes as they were.
            if (iskontolar[4] == 0)
            { 
                txtIskonto1.Text = clsFormat.fiyatCevir(iskontolar[0]);
                txtIskonto2.Text = clsFormat.fiyatCevir(iskontolar[1]);
                txtIskonto3.Text = clsFormat.fiyatCevir(iskontolar[2]);
                txtIskonto4.Text = clsFormat.fiyatCevir(iskontolar[3]);
            }
            else { this.txtFiyat.Text = clsFormat.fiyatCevir(iskontolar[4]); }
        }

        /// <summary>
        /// Applies every EKKOSULLAR row whose KOD equals the code in cmbIskontoKodKodu, in the
        /// order the reader returns them. Each call receives the same array, so a later condition
        /// works on the slots left by the earlier ones.
        /// </summary>
        private void ekKosullariGetir(string stokKodu, float[] iskontolar)
        {
            System.Data.SqlServerCe.SqlCeConnection ceConn = new System.Data.SqlServerCe.SqlCeConnection(frmGiris.ceConnStringSirket);
            String sqlSorgu = "";
            sqlSorgu = "SELECT * FROM EKKOSULLAR WHERE KOD=@kod";
            try
            {
                ceConn.Open();
                System.Data.SqlServerCe.SqlCeCommand cmdSorgu = new System.Data.SqlServerCe.SqlCeCommand(sqlSorgu, ceConn);
                sorguParametresiEkle(cmdSorgu, "@kod", cmbIskontoKodKodu.Text);
                System.Data.SqlServerCe.SqlCeDataReader dr = cmdSorgu.ExecuteReader();
                while (dr.Read())
                {
                    // musteriKodu here is the form's field, since this method has no such
                    // parameter. Each condition opens its own connection while this reader stays
                    // open.
                    ekKosulCalistir(dr["TIPI"].ToString(), musteriKodu,
                        dr["KODTURU"].ToString(),
                        dr["KOSULKODU"].ToString(),
                        dr["HANGIBILGILER"].ToString(),
                        dr["ILAVESEKLI"].ToString(),
                        dr["ISKTOPLAMSEKLI"].ToString(),
                        stokKodu, iskontolar);
                }
                dr.Close();
                ceConn.Close();
            }
            catch (System.Data.SqlServerCe.SqlCeException cmdExc)
            {
                ceConn.Close();
                clsSistem.sqlExceptionGoster(cmdExc, sqlSorgu, "", this.Name);
            }
        }

        /// <summary>
        /// Runs one extra condition. For 'KAMPANYA' it may rewrite the campaign code list in
        /// stokBilgileri[5], then shows a message for each free-goods campaign found. For 'ISKONTO'
        /// it finds a discount row and replaces or adds to the array slots. Any other tipi does
        /// nothing.
        /// </summary>
        private void ekKosulCalistir(string tipi, string musteriKodu, string kodTuru, string kosulKodu, string hangiBilgiler,
            string ilaveSekli, string iskToplamSekli, string stokKodu, float[] iskontolar)
        {
            String sorgu = "";
            String ekKosul = "";
            if (tipi == "KAMPANYA")
            {
                //0:Genel,1:Müşteri,2:Müşt / Stok,3:Stok,4:Müşt / Kategori,5:Kategori,6:İskonto Özel Kod
                if (kodTuru == "1")
                {
                    ekKosul = ekKosul + " AND MUSTERIKODU='" + musteriKodu + "'";
                }
                else if (kodTuru == "5") { ekKosul = ekKosul + " AND KATEGORIKODU='" + kosulKodu + "'"; }

                // The condition applies when a campaign row passes the filter above; other kinds
                // add no filter, so any campaign row will do.
                sorgu = "SELECT * FROM KAMPANYALAR WHERE 1=1" + ekKosul;
                System.Data.SqlServerCe.SqlCeConnection ceConn = new System.Data.SqlServerCe.SqlCeConnection(frmGiris.ceConnStringSirket);
                try
                {
                    ceConn.Open();
                    System.Data.SqlServerCe.SqlCeCommand cmdSorgu = new System.Data.SqlServerCe.SqlCeCommand(sorgu, ceConn);
                    System.Data.SqlServerCe.SqlCeDataReader dr = cmdSorgu.ExecuteReader();
                    // ilaveSekli '1' makes the list just kosulKodu; '4' appends kosulKodu after a
                    // ';'. For example, 'K1' with kosulKodu 'K2' gives 'K1;K2'. Other values, or
                    // no campaign row, leave the list unchanged.
                    if (dr.Read())
                    {
                        if (ilaveSekli == "1")  // Tamamen uygulanacak
                        {
                            stokBilgileri[5] = kosulKodu;
                        }
                        else if (ilaveSekli == "4") // Bunlara ek olarak uygulanacak
                        {
                            stokBilgileri[5] = stokBilgileri[5] + ";" + kosulKodu;
                        }
                    }
                    dr.Close();
                    ceConn.Close();

                    // Split yields one code per ';'. An empty entry, such as the first one in
                    // ';K2' when the list started empty, is queried too. The closed connection is
                    // reused, so Close must run before each Open in the loop.
                    String[] kampanyaKodlari = stokBilgileri[5].Split(';');
                    foreach (String kampKod in kampanyaKodlari) //Her kampanyayı sırayla dene!
                    {
                        try
                        {
                            ceConn.Open();
                            // 'BEDELSIZ' rows match by campaign code or by this stock as the
                            // bought product. Only the first row per code gives a message.
                            cmdSorgu = new System.Data.SqlServerCe.SqlCeCommand("SELECT * FROM KAMPANYALAR WHERE KAMPANYATIPI='BEDELSIZ' AND (KAMPANYAKODU=@kosulKodu OR STOKKODUURUN=@stokKodu)", ceConn);
                            sorguParametresiEkle(cmdSorgu, "@kosulKodu", kampKod);
                            sorguParametresiEkle(cmdSorgu, "@stokKodu", stokKodu);
                            dr = cmdSorgu.ExecuteReader();
                            if (dr.Read())
                            {
                                String mesaj = "";
                                // A row naming a product shows the product and gift names.
                                // Otherwise the category code stands in for the product, and no
                                // gift name appears.
                                if (dr["STOKKODUURUN"].ToString() != "")
                                {
                                    mesaj = dr["STOKADIURUN"].ToString() + " ürününden " + dr["MIKTARURUN"].ToString() +
                                        " " + dr["BIRIMURUNADI"].ToString() + " alana " + dr["STOKADIHEDIYE"].ToString() + " ürününden " +
                                        dr["MIKTARHEDIYE"].ToString() + " " + dr["BIRIMHEDIYEADI"].ToString() + " %" + dr["ISKONTO"].ToString() + " indirimli!";
                                }
                                else
                                {
                                    mesaj = dr["KATEGORIKODU"].ToString() + " grubundan " + dr["MIKTARURUN"].ToString() +
                                        " " + dr["BIRIMURUNADI"].ToString() + " alana " + dr["MIKTARHEDIYE"].ToString() + " " + dr["BIRIMHEDIYEADI"].ToString() + " %" + dr["ISKONTO"].ToString() + " indirimli!";
                                }
                                MessageBox.Show(mesaj, "Kampanya");
                            }
                            dr.Close();
                            ceConn.Close();
                        }
                        catch (System.Data.SqlServerCe.SqlCeException cmdExc)
                        {
                            ceConn.Close();
                            // A SqlCe error for one code is shown, and the loop goes on with the
                            // next code.
                            clsSistem.sqlExceptionGoster(cmdExc, sorgu, "Kampanya uygulama hatası", this.Name);
                        }
                    }
                }
                catch
                {
                    // This untyped catch closes the connection and shows nothing; the campaign
                    // list keeps whatever was set before the failure.
                    ceConn.Close();
                }
            }
            else if (tipi == "ISKONTO")
            {
                //0:Genel,1:Müşteri,2:Müşt / Stok,3:Stok,4:Müşt / Kategori,5:Kategori,6:İskonto Özel Kod

                String kampanyaKodu = clsStok.stokKartindanBul(stokKodu, "KAMPANYAKODU");
                String stokIskontoKodu = clsStok.stokKartindanBul(stokKodu, "ISKONTOKODU");
                // Category rows match through the same CASE as in
                // iskontoListele_netsisicinuyarlama.
                String altKategoriKod = "OR KATEGORIKODU=(CASE WHEN KODTIPI='KAMPANYAKODU' THEN @kampanyaKodu " +
                    "WHEN KODTIPI='ISKONTOKODU' THEN @stokIskontoKodu END)";

                // kodTuru '1' narrows the match to this customer, and '5' compares the row's
                // ISKONTOKODU with kosulKodu. Other kinds add no filter.
                if (kodTuru == "1")
                {
                    ekKosul = ekKosul + " AND MUSTERIKODU=@musteriKodu";
                }
                else if (kodTuru == "5")
                {
                    ekKosul = ekKosul + " AND ISKONTOKODU=@kosulKodu";
                }

                // This query has no AKTIF filter and no ORDER BY, so the first row the engine
                // returns is taken.
                sorgu = "SELECT * FROM ISKONTOLAR WHERE (STOKKODU=@stokKodu " + altKategoriKod + ") " + ekKosul;
                System.Data.SqlServerCe.SqlCeConnection ceConn = new System.Data.SqlServerCe.SqlCeConnection(frmGiris.ceConnStringSirket);
                try
                {
                    ceConn.Open();
                    System.Data.SqlServerCe.SqlCeCommand cmdSorgu = new System.Data.SqlServerCe.SqlCeCommand(sorgu, ceConn);
                    sorguParametresiEkle(cmdSorgu, "@stokKodu", stokKodu);
                    sorguParametresiEkle(cmdSorgu, "@kampanyaKodu", kampanyaKodu);
                    sorguParametresiEkle(cmdSorgu, "@stokIskontoKodu", stokIskontoKodu);
                    // Only the parameter that the chosen filter uses is bound.
                    if (kodTuru == "1") { sorguParametresiEkle(cmdSorgu, "@musteriKodu", musteriKodu); }
                    else if (kodTuru == "5") { sorguParametresiEkle(cmdSorgu, "@kosulKodu", kosulKodu); }
                    System.Data.SqlServerCe.SqlCeDataReader dr = cmdSorgu.ExecuteReader();
                    if (dr.Read())
                    {
                        if (ilaveSekli == "1")  // Tamamen uygulanacak
                        {
                            // ilaveSekli '1' overwrites the slots the same way the main lookup
                            // does.
                            if (dr["ORANTUTAR"].ToString() == "T") { iskontolar[4] = float.Parse(dr["TUTAR"].ToString()); }
                            else
                            {
                                iskontolar[0] = float.Parse(dr["ISKONTO1"].ToString());
                                iskontolar[1] = float.Parse(dr["ISKONTO2"].ToString());
                                iskontolar[2] = float.Parse(dr["ISKONTO3"].ToString());
                                iskontolar[3] = float.Parse(dr["ISKONTO4"].ToString());
                            }
                        }
                        else if (ilaveSekli == "4") // Bunlara ek olarak uygulanacak
                        {
                            // '1' compounds each rate onto the share that is left: 10 then 20
                            // gives 10 + (90/100)*20 = 28. ORANTUTAR is not checked here, and slot
                            // 4 is not touched.
                            if (iskToplamSekli == "1")        // Sonuçlari toplu yap
                            {
                                iskontolar[0] = iskontolar[0] + ((100 - iskontolar[0]) / 100) * float.Parse(dr["ISKONTO1"].ToString());
                                iskontolar[1] = iskontolar[1] + ((100 - iskontolar[1]) / 100) * float.Parse(dr["ISKONTO2"].ToString());
                                iskontolar[2] = iskontolar[2] + ((100 - iskontolar[2]) / 100) * float.Parse(dr["ISKONTO3"].ToString());
                                iskontolar[3] = iskontolar[3] + ((100 - iskontolar[3]) / 100) * float.Parse(dr["ISKONTO4"].ToString());
                            }
                            else if (iskToplamSekli == "2")   // Sonuçları sırayla yap (Başa)
                            {
                                // '2' adds rate rows ('O') directly, so 10 and 20 give 30; amount
                                // rows change nothing. Other iskToplamSekli values, and other
                                // ilaveSekli values, leave the array as it was.
                                if (dr["ORANTUTAR"].ToString() == "O")
                                {
                                    iskontolar[0] += float.Parse(dr["ISKONTO1"].ToString());
                                    iskontolar[1] += float.Parse(dr["ISKONTO2"].ToString());
                                    iskontolar[2] += float.Parse(dr["ISKONTO3"].ToString());
                                    iskontolar[3] += float.Parse(dr["ISKONTO4"].ToString());
                                }
                            }
                        }
                    }
                    dr.Close();
                    ceConn.Close();
                }
                catch { ceConn.Close(); }
            }
        }

        private void dgSepet_Click(object sender, EventArgs e)
        {
            // Selects the whole current row on a click. The VisibleRowCount check keeps
            // CurrentCell from being read on an empty grid.
            if (this.dgSepet.VisibleRowCount > 0) { dgSepet.Select(dgSepet.CurrentCell.RowNumber); }
        }

        private void dgUzunListe_Click(object sender, EventArgs e)
        {
            // Same row selection as the basket grid.
            if (this.dgUzunListe.VisibleRowCount > 0) { dgUzunListe.Select(dgUzunListe.CurrentCell.RowNumber); }
        }

        /// <summary>
        /// Picks a product. It switches to tab 1, takes the stock code from column 0 of the clicked
        /// row, and loads the stock data, units, price and discount in that order.
        /// </summary>
        private void dgUrunListesi_Click(object sender, EventArgs e)
        {
            if (this.dgUrunListesi.VisibleRowCount > 0)
            {
                tcAna.SelectedIndex = 1;
                this.dgUrunListesi.Select(dgUrunListesi.CurrentCell.RowNumber);
                insertUpdate = "";

                this.txtStokKodu.Text = dgUrunListesi[dgUrunListesi.CurrentCell.RowNumber, 0].ToString();
                this.stokBilgileriniYukle(this.txtStokKodu.Text);
                // birimYukle runs before fiyatYaz, which reads the unit from cmbBirim.Text.
                // iskontoListele runs last and may overwrite cmbBirim.Text with the discount row's
                // BIRIM.
                this.birimYukle(this.txtStokKodu.Text, stokBilgileri[3]);
                this.fiyatYaz(this.txtStokKodu.Text, cmbBirim.Text, clsEvrakTek.musteriKartindanBul(musteriKodu, "OZELKODU"));
                this.iskontoListele(this.txtStokKodu.Text, musteriKodu);
                // When the price for the chosen unit is 0, the price is looked up again for the
                // unit in stokBilgileri[3]. The last argument is the selected item's floatValue2
                // divided by floatValue1; for example, 12 and 1 give 12.
                if (_float.Parse(txtFiyat.Text) == 0)
                {
                    this.fiyatYaz(this.txtStokKodu.Text, stokBilgileri[3],
                        clsEvrakTek.musteriKartindanBul(musteriKodu, "OZELKODU"),
                        ((MyComboItem)cmbBirim.Items[cmbBirim.SelectedIndex]).floatValue2 / ((MyComboItem)cmbBirim.Items[cmbBirim.SelectedIndex]).floatValue1);
                }

                // With serial reading on, the price box's KeyPress handler is run with char 13,
                // just as an Enter key there would run it. Otherwise focus moves to the quantity
                // box with its text selected.
                if (cbSeriOkuma.Checked) { txtFiyat_KeyPress(sender, new KeyPressEventArgs((char)13)); }
                else
                {
                    txtMiktar.SelectAll();
                    txtMiktar.Focus();
                }
            }
        }

        /// <summary>
        /// Prints the collection for the current document series and number. The radio button picks
        /// "ADP400" with 60 or "EPSON" with 130, and both use the port and print type chosen in the
        /// combos.
        /// </summary>
        private void btnTahsilatYazdir_Click(object sender, System.EventArgs e)
        {
            if (rbTahsilatADP400.Checked)
            {
                clsEvrakTek.chYazdir(this.evrakSeri, this.evrakSira, "TAHSILAT", musteriKodu, 60, cmbTahsilatComPort.Text, "ADP400", cmbTahsilatYazdirmaTipi.Text);
            }
            else
            {
                clsEvrakTek.chYazdir(this.evrakSeri, this.evrakSira, "TAHSILAT", musteriKodu, 130, cmbTahsilatComPort.Text, "EPSON", cmbTahsilatYazdirmaTipi.Text);
            }
        }
    }
}
