/*
 * Turns the documents listed in lvEvraklar into working tables for checking. It reads their open
 * lines (ordered amount differs from delivered amount) from whichever trade system
 * frmGiris.ticariSistem names into tabloKontrolDetay, and fills tabloKontrolMaster with one header
 * per document. For NORVELIA and NETSIS both tables come straight from company tables and cover
 * every listed document. For LOGO and MIKRO only the currently selected document is read, and a
 * single header row is inserted by hand. The shipment is then recorded with sevkiyatlarimizaKaydet
 * and the two lists are refreshed, so the steps must run in that order.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Data.SqlServerCe;
using Microsoft.WindowsCE.Forms;


namespace TorbeLix
{
    public partial class frmBekleyenSiparisListesiBaslangic : System.Windows.Forms.Form
    {
        /// <summary>
        /// Prepares a value for use inside a single-quoted SQL literal by doubling each apostrophe,
        /// so O'Neil becomes O''Neil and the quote cannot end the literal early. Null is returned
        /// unchanged. When a null is concatenated into the query text, C# treats it as an empty
        /// string, so it yields ''.
        /// </summary>
        private static string sqlMetni(string deger)
        {
            if (deger == null)
            {
                return null;
            }
            return deger.Replace("'", "''");
        }

        /// <summary>
        /// Runs only after documents have been listed and a connection is confirmed. Every query
        /// result lands in the form-level tables tabloKontrolDetay and tabloKontrolMaster, which
        /// Listele2 and Listele3 read at the end.
        /// </summary>
        private void evraklariCek()
        {
            // Kept as text because it is pasted into SQL as the literal 'True' or 'False'. Only
            // the LOGO sales query uses it; the other branches take KDVDAHILMI from stored data or
            // hard-code 'False'.
            string kdvDahil = "False";

            if (chkKdvDahil.Checked)
            {
                kdvDahil = "True";
            }

            // An empty list skips all loading and goes to the warning in the else branch.
            if (lvEvraklar.Items.Count > 0)
            {
                // When no connection is found, nothing happens: the button stays enabled and no
                // table is touched.
                if (clsIslemler.baglantiVarmi(chkBaglantiDurumu.Checked))
                {

                    // Disabled at once so a second tap cannot start another load while the queries
                    // run; on success the button is hidden further down.
                    btnEvraklariCek.Enabled = false;

                    Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                    // These three names are filled only when cmbEvrakTipi holds one of the three
                    // known values; any other text leaves them empty, and the queries below are
                    // built with empty table and type names.
                    string tbl = "";
                    string evrakIptalTabloKontrol = "";

                    string tabloTipi = "";

                    if (cmbEvrakTipi.Text == "SIPARIS")
                    {
                        tbl = "SIPARISDETAY";
                        tabloTipi = "SIPARIS";
                        evrakIptalTabloKontrol = "SIPARISMASTER";
                    }
                    else if (cmbEvrakTipi.Text == "IRSALIYE")
                    {
                        // Delivery notes and invoices share the STOKHAR detail table; only the
                        // EVRAKTIPI filter and the master table tell them apart.
                        tbl = "STOKHAR";
                        tabloTipi = "IRSALIYE";
                        evrakIptalTabloKontrol = "IRSALIYEMASTER";

                    }
                    else if (cmbEvrakTipi.Text == "FATURA")
                    {
                        tbl = "STOKHAR";
                        tabloTipi = "FATURA";
                        evrakIptalTabloKontrol = "FATURAMASTER";
                    }

                    // Builds the document filter as a chain of OR groups. For two rows (A, 5) and
                    // (B, 7) the result is " (S.EVRAKSERI='A' AND S.EVRAKSIRA='5')  OR
                    // (S.EVRAKSERI='B' AND S.EVRAKSIRA='7') ". Because the list is known to be
                    // non-empty here, the parentheses it is later wrapped in never stay empty.
                    string evraklar = " ";

                    for (int i = 0; i < lvEvraklar.Items.Count; i++)
                    {
                        // The first subitem holds the series and the second holds the number. Both
                        // are quote-escaped before they enter the filter.
                        string evrakSeri = sqlMetni(lvEvraklar.Items[i].SubItems[0].Text);
                        string evrakSira = sqlMetni(lvEvraklar.Items[i].SubItems[1].Text);
                        string evrak = "";
                        // Only the first group omits the OR, so the chain never starts with a
                        // dangling operator.
                        if (i == 0)
                        {
                            evrak = " (S.EVRAKSERI='" + evrakSeri + "' AND S.EVRAKSIRA='" + evrakSira + "') ";
                        }
                        else
                        {
                            evrak = " OR (S.EVRAKSERI='" + evrakSeri + "' AND S.EVRAKSIRA='" + evrakSira + "') ";
                        }
                        evraklar += evrak;
                    }

                    // This branch and the NETSIS one run identical queries. Detail lines are
                    // joined to MUSTERI and STOK, so a line with no matching customer or stock
                    // record is dropped. Only lines still partly undelivered, in the form's
                    // direction (girisCikisTipi) and of normal (non-return) kind, are kept.
                    if (frmGiris.ticariSistem == "NORVELIA")
                    {
                        this.clsIslemler.TabloCekSirket(tabloKontrolDetay, "SELECT S.ID,S.SATIRTIPI,S.FISNO,S.EVRAKSERI,S.EVRAKSIRA,S.STOKKODU,S.MUSTERIKODU,S.TARIH,S.TESLIMTARIHI,S.ODEMETARIHI,S.MIKTAR,TESLIMMIKTAR AS MIKTAR2,S.MIKTAR AS ANABIRIMMIKTAR,S.TESLIMMIKTAR AS TESLIMANABIRIMMIKTAR,(S.MIKTAR-S.TESLIMMIKTAR) AS KALANANABIRIMMIKTAR,S.FIYAT,S.BIRIMFIYAT,S.BIRIMFIYAT AS BFIYAT,S.BIRIMKODU,S.ISKONTO1,S.ISKONTO2,S.ISKONTO3,S.ISKONTO4,S.ISKONTOM,S.DEPOKODU,S.HEDEFDEPO,S.PLASIYERKODU,S.SIRANO,S.TIPI,S.GIRISCIKISTIPI,S.IADEFIYAT,S.KDVORANI,CAST(0 AS DECIMAL(18,2)) AS ARATOPLAM, CAST(0 AS DECIMAL(18,2)) AS KDVTOPLAMI, CAST(0 AS DECIMAL(18,2)) AS GENELTOPLAM, S.ACIKLAMA,S.IRSALIYESERI, S.IRSALIYENO, S.IRSALIYETARIHI, S.DOVIZTIPI, S.DOVIZKURU,CAST(0 AS DECIMAL(18,2)) AS DOVIZTUTARI, S.OZELKOD, S.MUHASEBEKODU,S.IPTAL, S.ACIK, S.AKTARILDI, S.ISKONTO1TUTAR, S.ISKONTO2TUTAR, S.ISKONTO3TUTAR, S.ISKONTO4TUTAR, S.ISKONTOMTUTAR, S.ISKONTOTOPLAMI, S.KAYITZAMANI, S.GUNCELLEMEZAMANI, S.FATURALASTIMI, S.MAMULMU, S.ANASTOKKODU, S.URETIMKONTROL,S.ADSSTOKIPTAL,S.KDVDAHILMI, S.YAZDIRMASAYISI, S.EVRAKTIPI, S.ODEMETIPI, S.SEVKMUSTERIKODU, S.ZAMAN, S.NORMALIADE, S.TESLIMMIKTAR, M.UNVAN,ST.STOKADI,OZELKOD AS FOZELKOD,PROJEKODU,YETKIKODU,CAST(0 AS DECIMAL(18,2)) AS OKUMAMIKTARI,CAST(0 AS DECIMAL(18,2)) AS KASAMIKTARI,CAST(0 AS DECIMAL(18,2)) AS IKINCIBIRIMMIKTAR,CAST(0 AS DECIMAL(18,2)) AS IKINCIBIRIMTESLIMMIKTAR,'ADET' AS IKINCIBIRIMKODU FROM " + tbl + " S, MUSTERI M,STOK ST  WHERE S.MUSTERIKODU=M.MUSTERIKODU AND S.STOKKODU=ST.STOKKODU AND S.MIKTAR<>S.TESLIMMIKTAR AND S.EVRAKTIPI='" + tabloTipi + "' AND S.GIRISCIKISTIPI='" + girisCikisTipi + "' AND S.NORMALIADE='NORMAL' AND (" + evraklar + ") ORDER BY S.EVRAKSERI,S.EVRAKSIRA ASC");
                        // The master query uses the same document filter, so it returns one header
                        // per listed document that matches the type, direction and normal kind.
                        this.clsIslemler.TabloCekSirket(tabloKontrolMaster, "SELECT * FROM " + evrakIptalTabloKontrol + " S WHERE S.EVRAKTIPI='" + tabloTipi + "' AND S.TIPI='" + alisSatisTipi + "' AND S.NORMALIADE='NORMAL' AND (" + evraklar + ") ORDER BY S.EVRAKSERI,S.EVRAKSIRA ASC");
                    }
                    else if (frmGiris.ticariSistem == "LOGO")
                    {
                        // Header discounts and the address code are fetched for the selected
                        // document before either branch runs. The INSERTs below read iskontolar[0]
                        // to [2], so the array must hold at least three values.
                        float[] iskontolar = logoGenelIskontoCek(secilenEvrakSeri, secilenEvrakSira, TRCODE);
                        adresOzelKodu = logoAdresNo(secilenEvrakSeri, secilenEvrakSira, TRCODE);
                        if (cmbAlisSatisTipi.Text == "ALIS")
                        {



                            // For purchases, FICHENO is split with SQL Server SUBSTRING: start 0
                            // with length 2 yields only the first character, so "A123" gives
                            // series "A" and number "123". ANABIRIMMIKTAR and BFIYAT convert in
                            // opposite directions. With CONVFACT1 1, CONVFACT2 12, amount 3 and
                            // price 120, they give 36 and 10. Line discounts come from
                            // dbo.SatirIskontolari per line. Salesman is fixed to '0' and
                            // VAT-included to 'False'.
                            this.clsIslemler.TabloCekSirketTicariSistem(tabloKontrolDetay, "SELECT SH.LOGICALREF AS ID,'STOK' AS SATIRTIPI,FM.DOCODE AS FISNO,SUBSTRING(FM.FICHENO,0,2) AS EVRAKSERI,SUBSTRING(FM.FICHENO,2,LEN(FM.FICHENO)) AS EVRAKSIRA,ST.CODE AS STOKKODU,M.CODE AS MUSTERIKODU,SH.DATE_ AS TARIH,SH.DATE_ AS TESLIMTARIHI,SH.DATE_ AS ODEMETARIHI,(SH.AMOUNT*IM.CONVFACT2/IM.CONVFACT1) AS ANABIRIMMIKTAR,IM.CONVFACT1 AS PAY,IM.CONVFACT2 AS PAYDA,SH.AMOUNT AS MIKTAR,CAST(0 AS DECIMAL(18,2)) AS MIKTAR2,CAST(0 AS DECIMAL(18,2)) AS TESLIMANABIRIMMIKTAR,CAST(0 AS DECIMAL(18,2)) AS KALANANABIRIMMIKTAR,SH.PRICE AS FIYAT,(SH.PRICE*IM.CONVFACT1/IM.CONVFACT2) AS BFIYAT,SH.PRICE AS BIRIMFIYAT,UL.CODE AS BIRIMKODU,DP.NR AS DEPOKODU,DP.NR AS HEDEFDEPO,'0' AS PLASIYERKODU,SH.LINENO_ AS SIRA,'ALIS' AS TIPI,'GIRIS' AS GIRISCIKISTIPI,CAST(0 AS DECIMAL(18,2)) AS IADEFIYAT,SH.VAT AS KDVORANI,  ISK.ISKONTO1, ISK.ISKONTO2, ISK.ISKONTO3, ISK.ISKONTO4, ISK.ISKONTOM, ISK.ISKONTO1TUTAR, ISK.ISKONTO2TUTAR, ISK.ISKONTO3TUTAR, ISK.ISKONTO4TUTAR, ISK.ISKONTOMTUTAR, ISK.ISKONTOTOPLAMI, CAST(0 AS DECIMAL(18,2)) AS ARATOPLAM, CAST(0 AS DECIMAL(18,2)) AS KDVTOPLAMI, CAST(0 AS DECIMAL(18,2)) AS GENELTOPLAM, '' AS ACIKLAMA,'' AS IRSALIYESERI, '0' AS IRSALIYENO,SH.DATE_ AS IRSALIYETARIHI, SH.TRCURR AS DOVIZTIPI,SH.TOTAL AS DOVIZTUTARI, SH.SPECODE AS OZELKOD,'' AS MUHASEBEKODU,0 AS IPTAL,0 AS ACIK,0 AS AKTARILDI, SH.TIME_ AS KAYITZAMANI, SH.DATE_ AS GUNCELLEMEZAMANI, 0 AS FATURALASTIMI, 1 AS MAMULMU, ST.CODE AS ANASTOKKODU, 0 AS URETIMKONTROL,0 AS ADSSTOKIPTAL,'False' AS KDVDAHILMI, 0 AS YAZDIRMASAYISI, 'SIPARIS' AS EVRAKTIPI,'' AS ODEMETIPI, M.CODE AS SEVKMUSTERIKODU, SH.TIME_ AS ZAMAN,'NORMAL' AS NORMALIADE, SH.SHIPPEDAMOUNT AS TESLIMMIKTAR, M.CODE AS UNVAN,ST.NAME AS STOKADI,dbo.projeKodu(FM.PROJECTREF) AS PROJEKODU,FM.SPECODE AS FOZELKOD,FM.CYPHCODE AS YETKIKODU,SH.TRRATE AS DOVIZKURU,CAST(0 AS DECIMAL(18,2)) AS OKUMAMIKTARI,CAST(0 AS DECIMAL(18,2)) AS KASAMIKTARI,CAST(0 AS DECIMAL(18,2)) AS IKINCIBIRIMMIKTAR,CAST(0 AS DECIMAL(18,2)) AS IKINCIBIRIMTESLIMMIKTAR,'ADET' AS IKINCIBIRIMKODU FROM " + frmGiris.sirketDonemi + frmGiris.calismaDonemi + "ORFICHE FM," + frmGiris.sirketDonemi + frmGiris.calismaDonemi + "ORFLINE SH CROSS APPLY dbo.SatirIskontolari(SH.ORDFICHEREF,SH.LINENO_) ISK," + frmGiris.sirketDonemi + "CLCARD M," + frmGiris.sirketDonemi + "ITEMS ST," + frmGiris.sirketDonemi + "UNITSETL UL,L_CAPIWHOUSE DP," + frmGiris.sirketDonemi + "ITMUNITA IM WHERE IM.ITEMREF=ST.LOGICALREF AND IM.UNITLINEREF=UL.LOGICALREF AND SH.ORDFICHEREF=FM.LOGICALREF AND SH.CLIENTREF=FM.CLIENTREF AND SH.LINETYPE=0 AND DP.NR=SH.SOURCEINDEX AND UL.LOGICALREF=SH.UOMREF AND SH.CLIENTREF=M.LOGICALREF AND SH.STOCKREF=ST.LOGICALREF AND SH.AMOUNT<>SH.SHIPPEDAMOUNT AND FM.FICHENO='" + sqlMetni(secilenEvrakSeri + secilenEvrakSira) + "' GROUP BY SH.LOGICALREF,FM.DOCODE,FM.FICHENO,ST.CODE,M.CODE,SH.DATE_,SH.AMOUNT,SH.PRICE,UL.CODE,DP.NR,SH.LINENO_,SH.VAT,ST.SPECODE,SH.TIME_,ST.NAME,SH.SHIPPEDAMOUNT,IM.CONVFACT2,IM.CONVFACT1,FM.LOGICALREF,SH.LINENET, ISK.ISKONTO1, ISK.ISKONTO2,ISK.ISKONTO3,ISK.ISKONTO4, ISK.ISKONTOM, ISK.ISKONTO1TUTAR, ISK.ISKONTO2TUTAR, ISK.ISKONTO3TUTAR, ISK.ISKONTO4TUTAR, ISK.ISKONTOMTUTAR, ISK.ISKONTOTOPLAMI,SH.SPECODE,FM.SPECODE,FM.CYPHCODE,FM.PROJECTREF,SH.TRRATE,SH.TRCURR,SH.TOTAL ORDER BY SH.LINENO_ ASC");

                            // The 1=0 condition matches no rows, so this query brings back an
                            // empty result from the master table. The single header is then added
                            // by the INSERT that follows.
                            this.clsIslemler.TabloCekSirket(tabloKontrolMaster, "SELECT * FROM " + evrakIptalTabloKontrol + " S WHERE 1=0 AND S.EVRAKTIPI='" + tabloTipi + "' AND S.TIPI='" + alisSatisTipi + "' AND S.NORMALIADE='NORMAL' AND (" + evraklar + ") ORDER BY S.EVRAKSERI,S.EVRAKSIRA ASC");

                            // Writes the one header row for the selected document. The float
                            // discounts are turned into text and commas become dots, so a value
                            // printed as 2,5 under a comma-decimal culture reaches SQL as 2.5.
                            // Delivery series is empty and number '0'.
                            string tabloIntarti = "INSERT INTO " + tabloKontrolMaster + " (EVRAKSERI,EVRAKSIRA,TIPI,EVRAKTIPI,NORMALIADE,ISKONTO1,ISKONTO2,ISKONTO3,IRSALIYESERI,IRSALIYENO) VALUES ('" + sqlMetni(secilenEvrakSeri) + "','" + sqlMetni(secilenEvrakSira) + "','" + alisSatisTipi + "','" + secilenEvrakTipi + "','" + normalIade + "','" + iskontolar[0].ToString().Replace(",", ".") + "','" + iskontolar[1].ToString().Replace(",", ".") + "','" + iskontolar[2].ToString().Replace(",", ".") + "','','0')";
                            clsIslemler.sqlCalistir(tabloIntarti, false);

                            // Loads the address choices for the document's customer after the
                            // header exists.
                            musteriAdresleriDoldur(secilenMusteriKodu);
                        }
                        else
                        {
                            // Sales differ from purchases in three ways. LG_SLSMAN is joined on
                            // SALESMANREF, so lines without a matching salesman are dropped. The
                            // direction is SATIS/CIKIS, and KDVDAHILMI takes the checkbox value.
                            this.clsIslemler.TabloCekSirketTicariSistem(tabloKontrolDetay, "SELECT SH.LOGICALREF AS ID,'STOK' AS SATIRTIPI,FM.DOCODE AS FISNO,SUBSTRING(FM.FICHENO,0,2) AS EVRAKSERI,SUBSTRING(FM.FICHENO,2,LEN(FM.FICHENO)) AS EVRAKSIRA,ST.CODE AS STOKKODU,M.CODE AS MUSTERIKODU,SH.DATE_ AS TARIH,SH.DATE_ AS TESLIMTARIHI,SH.DATE_ AS ODEMETARIHI,(SH.AMOUNT*IM.CONVFACT2/IM.CONVFACT1) AS ANABIRIMMIKTAR,IM.CONVFACT1 AS PAY,IM.CONVFACT2 AS PAYDA,SH.AMOUNT AS MIKTAR,CAST(0 AS DECIMAL(18,2)) AS MIKTAR2,CAST(0 AS DECIMAL(18,2)) AS TESLIMANABIRIMMIKTAR,CAST(0 AS DECIMAL(18,2)) AS KALANANABIRIMMIKTAR,SH.PRICE AS FIYAT,(SH.PRICE*IM.CONVFACT1/IM.CONVFACT2) AS BFIYAT,SH.PRICE AS BIRIMFIYAT,UL.CODE AS BIRIMKODU,DP.NR AS DEPOKODU,DP.NR AS HEDEFDEPO,P.CODE AS PLASIYERKODU,SH.LINENO_ AS SIRA,'SATIS' AS TIPI,'CIKIS' AS GIRISCIKISTIPI,CAST(0 AS DECIMAL(18,2)) AS IADEFIYAT,SH.VAT AS KDVORANI,  ISK.ISKONTO1, ISK.ISKONTO2, ISK.ISKONTO3, ISK.ISKONTO4, ISK.ISKONTOM, ISK.ISKONTO1TUTAR, ISK.ISKONTO2TUTAR, ISK.ISKONTO3TUTAR, ISK.ISKONTO4TUTAR, ISK.ISKONTOMTUTAR, ISK.ISKONTOTOPLAMI, CAST(0 AS DECIMAL(18,2)) AS ARATOPLAM, CAST(0 AS DECIMAL(18,2)) AS KDVTOPLAMI, CAST(0 AS DECIMAL(18,2)) AS GENELTOPLAM, '' AS ACIKLAMA,'' AS IRSALIYESERI, '0' AS IRSALIYENO,SH.DATE_ AS IRSALIYETARIHI, SH.TRCURR AS DOVIZTIPI,SH.TOTAL AS DOVIZTUTARI, SH.SPECODE AS OZELKOD,'' AS MUHASEBEKODU,0 AS IPTAL,0 AS ACIK,0 AS AKTARILDI, SH.TIME_ AS KAYITZAMANI, SH.DATE_ AS GUNCELLEMEZAMANI, 0 AS FATURALASTIMI, 1 AS MAMULMU, ST.CODE AS ANASTOKKODU, 0 AS URETIMKONTROL,0 AS ADSSTOKIPTAL,'" + kdvDahil + "' AS KDVDAHILMI, 0 AS YAZDIRMASAYISI, 'SIPARIS' AS EVRAKTIPI,'' AS ODEMETIPI, M.CODE AS SEVKMUSTERIKODU, SH.TIME_ AS ZAMAN,'NORMAL' AS NORMALIADE, SH.SHIPPEDAMOUNT AS TESLIMMIKTAR, M.CODE AS UNVAN,ST.NAME AS STOKADI,dbo.projeKodu(FM.PROJECTREF) AS PROJEKODU,FM.SPECODE AS FOZELKOD,FM.CYPHCODE AS YETKIKODU,SH.TRRATE AS DOVIZKURU,CAST(0 AS DECIMAL(18,2)) AS OKUMAMIKTARI,CAST(0 AS DECIMAL(18,2)) AS KASAMIKTARI,CAST(0 AS DECIMAL(18,2)) AS IKINCIBIRIMMIKTAR,CAST(0 AS DECIMAL(18,2)) AS IKINCIBIRIMTESLIMMIKTAR,'ADET' AS IKINCIBIRIMKODU FROM " + frmGiris.sirketDonemi + frmGiris.calismaDonemi + "ORFICHE FM," + frmGiris.sirketDonemi + frmGiris.calismaDonemi + "ORFLINE SH CROSS APPLY dbo.SatirIskontolari(SH.ORDFICHEREF,SH.LINENO_) ISK," + frmGiris.sirketDonemi + "CLCARD M," + frmGiris.sirketDonemi + "ITEMS ST," + frmGiris.sirketDonemi + "UNITSETL UL,LG_SLSMAN P,L_CAPIWHOUSE DP," + frmGiris.sirketDonemi + "ITMUNITA IM WHERE IM.ITEMREF=ST.LOGICALREF AND IM.UNITLINEREF=UL.LOGICALREF AND SH.ORDFICHEREF=FM.LOGICALREF AND SH.CLIENTREF=FM.CLIENTREF AND SH.LINETYPE=0 AND DP.NR=SH.SOURCEINDEX AND P.LOGICALREF=SH.SALESMANREF AND UL.LOGICALREF=SH.UOMREF AND SH.CLIENTREF=M.LOGICALREF AND SH.STOCKREF=ST.LOGICALREF AND SH.AMOUNT<>SH.SHIPPEDAMOUNT AND FM.FICHENO='" + sqlMetni(secilenEvrakSeri + secilenEvrakSira) + "' GROUP BY SH.LOGICALREF,FM.DOCODE,FM.FICHENO,ST.CODE,M.CODE,SH.DATE_,SH.AMOUNT,SH.PRICE,UL.CODE,DP.NR,P.CODE,SH.LINENO_,SH.VAT,ST.SPECODE,SH.TIME_,ST.NAME,SH.SHIPPEDAMOUNT,IM.CONVFACT2,IM.CONVFACT1,FM.LOGICALREF,SH.LINENET, ISK.ISKONTO1, ISK.ISKONTO2,ISK.ISKONTO3,ISK.ISKONTO4, ISK.ISKONTOM, ISK.ISKONTO1TUTAR, ISK.ISKONTO2TUTAR, ISK.ISKONTO3TUTAR, ISK.ISKONTO4TUTAR, ISK.ISKONTOMTUTAR, ISK.ISKONTOTOPLAMI,SH.SPECODE,FM.SPECODE,FM.CYPHCODE,FM.PROJECTREF,SH.TRRATE,SH.TRCURR,SH.TOTAL ORDER BY SH.LINENO_ ASC");

                            this.clsIslemler.TabloCekSirket(tabloKontrolMaster, "SELECT * FROM " + evrakIptalTabloKontrol + " S WHERE 1=0 AND S.EVRAKTIPI='" + tabloTipi + "' AND S.TIPI='" + alisSatisTipi + "' AND S.NORMALIADE='NORMAL' AND (" + evraklar + ") ORDER BY S.EVRAKSERI,S.EVRAKSIRA ASC");

                            string tabloIntarti = "INSERT INTO " + tabloKontrolMaster + " (EVRAKSERI,EVRAKSIRA,TIPI,EVRAKTIPI,NORMALIADE,ISKONTO1,ISKONTO2,ISKONTO3,IRSALIYESERI,IRSALIYENO) VALUES ('" + sqlMetni(secilenEvrakSeri) + "','" + sqlMetni(secilenEvrakSira) + "','" + alisSatisTipi + "','" + secilenEvrakTipi + "','" + normalIade + "','" + iskontolar[0].ToString().Replace(",", ".") + "','" + iskontolar[1].ToString().Replace(",", ".") + "','" + iskontolar[2].ToString().Replace(",", ".") + "','','0')";
                            clsIslemler.sqlCalistir(tabloIntarti, false);

                            musteriAdresleriDoldur(secilenMusteriKodu);
                        }
                    }
                    else if (frmGiris.ticariSistem == "NETSIS")
                    {
                        // Same pair of queries as the NORVELIA branch.
                        this.clsIslemler.TabloCekSirket(tabloKontrolDetay, "SELECT S.ID,S.SATIRTIPI,S.FISNO,S.EVRAKSERI,S.EVRAKSIRA,S.STOKKODU,S.MUSTERIKODU,S.TARIH,S.TESLIMTARIHI,S.ODEMETARIHI,S.MIKTAR,TESLIMMIKTAR AS MIKTAR2,S.MIKTAR AS ANABIRIMMIKTAR,S.TESLIMMIKTAR AS TESLIMANABIRIMMIKTAR,(S.MIKTAR-S.TESLIMMIKTAR) AS KALANANABIRIMMIKTAR,S.FIYAT,S.BIRIMFIYAT,S.BIRIMFIYAT AS BFIYAT,S.BIRIMKODU,S.ISKONTO1,S.ISKONTO2,S.ISKONTO3,S.ISKONTO4,S.ISKONTOM,S.DEPOKODU,S.HEDEFDEPO,S.PLASIYERKODU,S.SIRANO,S.TIPI,S.GIRISCIKISTIPI,S.IADEFIYAT,S.KDVORANI,CAST(0 AS DECIMAL(18,2)) AS ARATOPLAM, CAST(0 AS DECIMAL(18,2)) AS KDVTOPLAMI, CAST(0 AS DECIMAL(18,2)) AS GENELTOPLAM, S.ACIKLAMA,S.IRSALIYESERI, S.IRSALIYENO, S.IRSALIYETARIHI, S.DOVIZTIPI, S.DOVIZKURU,CAST(0 AS DECIMAL(18,2)) AS DOVIZTUTARI, S.OZELKOD, S.MUHASEBEKODU,S.IPTAL, S.ACIK, S.AKTARILDI, S.ISKONTO1TUTAR, S.ISKONTO2TUTAR, S.ISKONTO3TUTAR, S.ISKONTO4TUTAR, S.ISKONTOMTUTAR, S.ISKONTOTOPLAMI, S.KAYITZAMANI, S.GUNCELLEMEZAMANI, S.FATURALASTIMI, S.MAMULMU, S.ANASTOKKODU, S.URETIMKONTROL,S.ADSSTOKIPTAL,S.KDVDAHILMI, S.YAZDIRMASAYISI, S.EVRAKTIPI, S.ODEMETIPI, S.SEVKMUSTERIKODU, S.ZAMAN, S.NORMALIADE, S.TESLIMMIKTAR, M.UNVAN,ST.STOKADI,OZELKOD AS FOZELKOD,PROJEKODU,YETKIKODU,CAST(0 AS DECIMAL(18,2)) AS OKUMAMIKTARI,CAST(0 AS DECIMAL(18,2)) AS KASAMIKTARI,CAST(0 AS DECIMAL(18,2)) AS IKINCIBIRIMMIKTAR,CAST(0 AS DECIMAL(18,2)) AS IKINCIBIRIMTESLIMMIKTAR,'ADET' AS IKINCIBIRIMKODU FROM " + tbl + " S, MUSTERI M,STOK ST  WHERE S.MUSTERIKODU=M.MUSTERIKODU AND S.STOKKODU=ST.STOKKODU AND S.MIKTAR<>S.TESLIMMIKTAR AND S.EVRAKTIPI='" + tabloTipi + "' AND S.GIRISCIKISTIPI='" + girisCikisTipi + "' AND S.NORMALIADE='NORMAL' AND (" + evraklar + ") ORDER BY S.EVRAKSERI,S.EVRAKSIRA ASC");
                        this.clsIslemler.TabloCekSirket(tabloKontrolMaster, "SELECT * FROM " + evrakIptalTabloKontrol + " S WHERE S.EVRAKTIPI='" + tabloTipi + "' AND S.TIPI='" + alisSatisTipi + "' AND S.NORMALIADE='NORMAL' AND (" + evraklar + ") ORDER BY S.EVRAKSERI,S.EVRAKSIRA ASC");
                    }
                    else if (frmGiris.ticariSistem == "MIKRO")
                    {
                        // Both strings stay empty unless the second-unit box is checked. In that
                        // case the MIKRO detail has no IKINCIBIRIM columns at all, unlike the
                        // other systems, which always supply them.
                        string birim = "";
                        string birimSelect = "";
                        if (chkIkinciBirim.Checked)
                        {
                            // Computes -1 × (sip_miktar ÷ unit-2 factor), with a factor of 0
                            // replaced by 1. Quantity 12 with factor 6 gives -2; with factor 0 it
                            // gives -12.
                            birim = "-1*(S.sip_miktar/(CASE WHEN ST.sto_birim2_katsayi = 0 THEN 1  ELSE ST.sto_birim2_katsayi END)) AS IKINCIBIRIMMIKTAR,CAST(0 AS DECIMAL(18,2)) AS IKINCIBIRIMTESLIMMIKTAR,ST.sto_birim2_ad AS IKINCIBIRIMKODU ,";
                            // These columns appear ungrouped in the select, so they must also be
                            // added to the GROUP BY for the query to be valid.
                            birimSelect = ",ST.sto_birim2_katsayi,ST.sto_birim2_ad";
                        }

                        // Each discount percent is the discount amount divided by what is left
                        // after the earlier discounts, times 100; a zero base becomes 1. With
                        // sip_tutar 200, iskonto_1 20 and iskonto_2 18, ISKONTO1 is 10 and
                        // ISKONTO2 is 18/180×100 = 10. sip_vergi_pntr values 1 to 4 map to rates
                        // 0, 1, 8 and 18, and anything else maps to 0. Only open lines of the
                        // selected series and number are read.
                        this.clsIslemler.TabloCekSirketTicariSistem(tabloKontrolDetay, "SELECT S.sip_RECno AS ID,'STOK' AS SATIRTIPI,'' AS FISNO,S.sip_evrakno_seri AS EVRAKSERI,S.sip_evrakno_sira AS EVRAKSIRA,S.sip_stok_kod AS STOKKODU,S.sip_tarih AS TARIH,S.sip_teslim_tarih AS TESLIMTARIHI,S.sip_teslim_tarih AS ODEMETARIHI," + birim + "S.sip_miktar AS MIKTAR,S.sip_teslim_miktar AS MIKTAR2,S.sip_miktar AS ANABIRIMMIKTAR,S.sip_teslim_miktar as TESLIMANABIRIMMIKTAR,(S.sip_miktar-S.sip_teslim_miktar) AS KALANANABIRIMMIKTAR,S.sip_b_fiyat AS FIYAT,S.sip_b_fiyat AS BIRIMFIYAT,S.sip_b_fiyat AS BFIYAT,ST.sto_birim1_ad AS BIRIMKODU ,(sip_iskonto_1/(CASE WHEN S.sip_tutar = 0 THEN 1  ELSE S.sip_tutar END))*100 AS ISKONTO1,(sip_iskonto_2/(CASE WHEN sip_tutar-sip_iskonto_1 = 0 THEN 1 ELSE sip_tutar-sip_iskonto_1 END))*100 AS ISKONTO2,(sip_iskonto_3/(CASE WHEN sip_tutar-sip_iskonto_1-sip_iskonto_2 = 0 THEN 1 ELSE sip_tutar-sip_iskonto_1-sip_iskonto_2 END))*100 AS ISKONTO3,(sip_iskonto_4/(CASE WHEN sip_tutar-sip_iskonto_1-sip_iskonto_2-sip_iskonto_3 = 0 THEN 1 ELSE sip_tutar-sip_iskonto_1-sip_iskonto_2-sip_iskonto_3 END))*100 AS ISKONTO4,(sip_iskonto_5/(CASE WHEN sip_tutar-sip_iskonto_1-sip_iskonto_2-sip_iskonto_3-sip_iskonto_4 = 0 THEN 1 ELSE sip_tutar-sip_iskonto_1-sip_iskonto_2-sip_iskonto_3-sip_iskonto_4 END))*100 AS ISKONTOM,S.sip_depono AS DEPOKODU,S.sip_depono AS HEDEFDEPO, S.sip_satici_kod AS PLASIYERKODU,CAST(CASE WHEN S.sip_vergi_pntr = 1 THEN 0 WHEN S.sip_vergi_pntr = 2 THEN 1 WHEN S.sip_vergi_pntr = 3 THEN 8 WHEN S.sip_vergi_pntr = 4 THEN 18 ELSE 0 END AS float) as KDVORANI,S.sip_satirno AS SIRANO,'SATIS' AS TIPI,'CIKIS' AS GIRISCIKISTIPI,S.sip_b_fiyat as IADEFIYAT,CAST(0 AS DECIMAL(18,2)) AS ARATOPLAM, CAST(0 AS DECIMAL(18,2)) AS KDVTOPLAMI, CAST(0 AS DECIMAL(18,2)) AS GENELTOPLAM,S.sip_aciklama AS ACIKLAMA,'' AS IRSALIYESERI,CAST(0 AS DECIMAL(18,2)) AS IRSALIYENO,GETDATE() AS IRSALIYETARIHI,S.sip_doviz_cinsi AS DOVIZTIPI,S.sip_doviz_kuru AS DOVIZKURU,CAST(0 AS DECIMAL(18,2)) AS DOVIZTUTARI,'' AS OZELKOD,'' AS MUHASEBEKODU,'0' AS IPTAL,'0' AS ACIK,'0' AS AKTARILDI,CAST(0 AS DECIMAL(18,2)) AS ISKONTO1TUTAR,CAST(0 AS DECIMAL(18,2)) AS ISKONTO2TUTAR,CAST(0 AS DECIMAL(18,2)) AS ISKONTO3TUTAR,CAST(0 AS DECIMAL(18,2)) AS ISKONTO4TUTAR,CAST(0 AS DECIMAL(18,2)) AS ISKONTOMTUTAR,CAST(0 AS DECIMAL(18,2)) AS ISKONTOTOPLAMI,GETDATE() AS KAYITZAMANI,GETDATE() AS GUNCELLEMEZAMANI,'0' AS FATURALASTIMI,'1' AS MAMULMU,S.sip_stok_kod AS ANASTOKKODU,'0' AS URETIMKONTROL,'0' AS ADSSTOKIPTAL,'False' AS KDVDAHILMI,'0' AS YAZDIRMASAYISI,'SIPARIS' AS EVRAKTIPI,'' AS ODEMETIPI,S.sip_adresno AS SEVKADRESI,S.sip_musteri_kod AS MUSTERIKODU,S.sip_musteri_kod AS SEVKMUSTERIKODU,CAST(0 AS DECIMAL(18,2)) AS ZAMAN,'NORMAL' AS NORMALIADE,S.sip_teslim_miktar AS TESLIMMIKTAR,M.cari_unvan1 AS UNVAN,ST.sto_isim AS STOKADI,'                  ' AS FOZELKOD,'                   ' AS YETKIKODU, S.sip_projekodu AS PROJEKODU,CAST(0 AS DECIMAL(18,2)) AS OKUMAMIKTARI,CAST(0 AS DECIMAL(18,2)) AS KASAMIKTARI from SIPARISLER S,CARI_HESAPLAR M,STOKLAR ST WHERE S.sip_musteri_kod=M.cari_kod AND S.sip_stok_kod=ST.sto_kod and S.sip_miktar<>S.sip_teslim_miktar AND S.sip_tip=0 and S.sip_cins=0 AND S.sip_kapat_fl=0 AND S.sip_evrakno_seri='" + sqlMetni(secilenEvrakSeri) + "' AND S.sip_evrakno_sira='" + sqlMetni(secilenEvrakSira) + "' GROUP BY S.sip_adresno,S.sip_evrakno_seri,S.sip_evrakno_sira,S.sip_musteri_kod,M.cari_unvan1,S.sip_tarih,S.sip_projekodu,S.sip_teslim_tarih,S.sip_RECno,S.sip_stok_kod,S.sip_miktar,S.sip_teslim_miktar,S.sip_b_fiyat,ST.sto_birim1_ad,S.sip_iskonto_1,S.sip_iskonto_2,S.sip_iskonto_3,S.sip_iskonto_4,S.sip_iskonto_5,S.sip_depono,S.sip_satici_kod,S.sip_satirno,S.sip_aciklama,S.sip_doviz_cinsi,S.sip_doviz_kuru,ST.sto_isim,sip_vergi,sip_tutar,S.sip_vergi_pntr" + birimSelect);

                        // As in LOGO, no rows match here, and the header is inserted next.
                        this.clsIslemler.TabloCekSirket(tabloKontrolMaster, "SELECT * FROM " + evrakIptalTabloKontrol + " S WHERE 1=0 AND S.EVRAKTIPI='" + tabloTipi + "' AND S.TIPI='" + alisSatisTipi + "' AND S.NORMALIADE='NORMAL' AND (" + evraklar + ") ORDER BY S.EVRAKSERI,S.EVRAKSIRA ASC");

                        // Same header as LOGO, but all three discount fields are fixed to '0'.
                        string tabloIntarti = "INSERT INTO " + tabloKontrolMaster + " (EVRAKSERI,EVRAKSIRA,TIPI,EVRAKTIPI,NORMALIADE,ISKONTO1,ISKONTO2,ISKONTO3,IRSALIYESERI,IRSALIYENO) VALUES ('" + sqlMetni(secilenEvrakSeri) + "','" + sqlMetni(secilenEvrakSira) + "','" + alisSatisTipi + "','" + secilenEvrakTipi + "','" + normalIade + "','0','0','0','','0')";
                        clsIslemler.sqlCalistir(tabloIntarti, false);

                        musteriAdresleriDoldur(secilenMusteriKodu);

                    }


                    // The wait cursor is restored here only when all queries above have returned.
                    Cursor.Current = System.Windows.Forms.Cursors.Default;

                    // Hidden rather than re-enabled, so the same list cannot be loaded twice from
                    // this screen.
                    btnEvraklariCek.Visible = false;

                    // secilenEvrakSira must parse as an integer, or int.Parse throws.
                    // adresOzelKodu is set above only in the LOGO branch; in the other branches it
                    // keeps whatever value it already held.
                    clsIslemler.sevkiyatlarimizaKaydet(secilenEvrakSeri, int.Parse(secilenEvrakSira), secilenMusteriKodu, secilenEvrakTipi, cmbAlisSatisTipi.Text, 0, normalIade, false, adresOzelKodu, "");
                    // Both lists are refreshed after the tables are filled and the shipment is
                    // saved, so they show the newly loaded data.
                    Listele2("", "");
                    Listele3();
                }
            }
            else
            {
                // Reached only when the list is empty. The user is warned and sent back to the
                // first tab to call up a document.
                MessageBox.Show("Lütfen önce kontrol edeceğiniz evrağı çağırınız!", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                tabControl1.SelectedIndex = 0;

            }


        }
    }
}
