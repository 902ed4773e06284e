/*
 * Builds a fixed-width text document for one sales or depot-transfer record from a template file,
 * then hands the file to a printing routine. Header values come first: satirSonu supplies the
 * totals and master fields, then the MUSTERI and MUSTERIADRESLERI rows, the DATMASTER depot codes
 * and the first detail row are read. For each page the in-memory template lines are walked in
 * order. Header placeholders are filled through birDefaDonenler, footer placeholders get totals on
 * the last page or asterisks earlier, and the results are written to an output file under
 * Evraklar. When a template line starts with the @Dinamik marker, that page's item rows follow it
 * in the file. The output file is closed before the routine chosen by yazdirmaTipi is called.
 */
using System;
using System.Data.SqlServerCe;
using System.IO;
using System.Windows.Forms;

namespace TorbeLix
{
    partial class clsYazdir
    {
        /// <summary>
        /// Builds one sales document as a text file from the template named evrakSablonAdi, then
        /// sends it to the printer chosen by yazdirmaTipi. It returns false when the template file
        /// is missing or the built-in printer of route "4" fails. Header fields are filled from the
        /// customer, address and master rows. Item rows are laid out maxKacKalem per page. Totals,
        /// balances and salesperson data appear only on the last page; earlier pages show
        /// asterisks there, which print as spaces.
        /// </summary>
        public bool evrakOlustur(int maxSatir, int maxStun, int maxKacKalem, int uzunKarakterSayisi, int kisaKarakterSayisi
                                , string evrakSeri, string evrakSira, string alisSatisTipi, string evrakTipiDetayTablosu, string normalIade
                                , string musteriKodu, string tabloAdi, string evrakSablonAdi, int ilkSayfaBoslugu, string tabloMasterAdi, string comPort
                                , bool stoklarBirlessinmi, int faturadaKacStokVar, string yazdirmaTipi, float yapilanTahsilatToplami, float kalanTahsilatToplami
                                , string evrakTipiMasterTablosu)
        {
            // Holds the return value. It starts false, so the branch where the template file is
            // missing returns false without further work. It turns true only after the output
            // writer is closed, and only route "4" can set it back to false.
            bool evrakYazdirmaDurum = false;
            // Holds 1 or 2, depending on whether the item-row marker read from the template is
            // @Dinamik or @Dinamik2. With 2, each item row is built twice maxStun wide and split
            // over two printed lines. It is declared outside the page loop, but each page rereads
            // the template and sets it again.
            int irsaliyeCarpan = 1;

            // The Sablonlar folder is made sure of before evrakUzunluklariYukle runs. The same
            // check is repeated further down, next to the Evraklar folders, before the template
            // path is built.
            if (!Directory.Exists(frmGiris.ceSirketDbYol + @"\Sablonlar"))
            {
                Directory.CreateDirectory(frmGiris.ceSirketDbYol + @"\Sablonlar");
            }
            // evrakUzunluklariYukle fills sablondegerleri for this template name. Its
            // ustBilgiUzunluk, altBilgiUzunluk and dinamikUzunluk members supply every field width
            // used when placeholders are replaced below.
            SablonDegerleri sablondegerleri = new SablonDegerleri();
            evrakUzunluklariYukle(sablondegerleri, evrakSablonAdi);

            int maxKarakter = 0;
            int evrakKaydiSatirSayisi = 0;
            int sayfaSayisi = 0;

            // maxKarakter is the item count that drives paging and decides when real rows give way
            // to blank filler rows. When stocks are merged it is the caller's faturadaKacStokVar;
            // otherwise it comes from evrakKacHane. The arrays filled later are always sized by
            // evrakKacHane, so with merging the caller's count must not exceed it.
            if (stoklarBirlessinmi)
            {
                maxKarakter = faturadaKacStokVar;
            }
            else
            {
                maxKarakter = evrakKacHane(evrakSeri, evrakSira, alisSatisTipi, evrakTipiDetayTablosu, normalIade, tabloAdi, stoklarBirlessinmi);
            }
            // evrakKaydiSatirSayisi is the number of rows, real or blank, that every page
            // receives. It is also the divisor for the page count, so maxKacKalem must be above
            // zero or the integer division below throws.
            evrakKaydiSatirSayisi = maxKacKalem;

            // The page count is a ceiling division. With 25 items and 10 per page, 25/10+1 gives
            // 3, and 25 is not 20, so it stays 3. With 20 items, 20/10+1 gives 3, but 20 equals
            // (3-1)*10, so it drops to 2. With 0 items it drops from 1 to 0, and the page loop
            // then writes nothing beyond the leading blank lines.
            sayfaSayisi = maxKarakter / evrakKaydiSatirSayisi + 1;
            if (maxKarakter == (sayfaSayisi - 1) * evrakKaydiSatirSayisi)
            {
                sayfaSayisi = sayfaSayisi - 1;
            }
            int tiredot = sayfaSayisi.ToString().IndexOf(",");
            if (tiredot != -1)
            {
                sayfaSayisi = Int32.Parse(maxKarakter.ToString().Substring(0, tiredot));
            }

            // hangiSatir is the index of the next item row to print. It lives outside the page
            // loop, so page two resumes at row maxKacKalem. The blank filler rows on the last page
            // also advance it.
            int hangiSatir = 0;
            int hangiStun = 0;
            int hangiKarakter = 0;
            // hangiKarakter takes uzunKarakterSayisi. It serves as the width given to
            // soldanOkuSolaDayali for the asterisk filler lines that replace missing template
            // lines or a null header result.
            hangiKarakter = uzunKarakterSayisi;

            string stAdres1 = "";
            string stAdres2 = "";
            string stVrgNo = "";
            string stAdSoyad = "";
            string stIl = "";
            string stIlce = "";
            string stIsOrani = "";
            string stTelefon = "";
            string stVergiDairesi = "";
            string stFisNo = "";
            string[] sonuc = new string[20];
            string stSevkAdresKodu = "";
            string stSevkIl = "";
            string stSevkIlce = "";
            string stCikisDepo = "";
            string stGirisDepo = "";
            string stSaat = "";
            string stTarih = "";
            string stAciklama = "";
            string stTeslimTarihi = "";
            string stMusteriOzelKodu = "";
            string stFiiliSevkTarihi = "";
            string stDovizTipi = "";
            string stDovizKuru = "";
            string stOdemeTipi = "";
            string stOzelKod = "";
            string stIrsaliyeEvrakSeri = "";
            string stIrsaliyeEvrakSira = "";
            string stPostaKodu = "";

            // sonuc is replaced by the array from satirSonu, and its indices are used as follows.
            // 0 to 2 hold the sub, KDV and grand totals; the grand total also feeds the amount
            // text and the opening balance. 3 to 5 hold the per-rate KDV totals and 6 to 12 the
            // gross and discount totals. 13 to 15 hold the three bulk discount rates, then 16
            // payment type, 17 special code, 18 description, 19 shipping address SIRA, and 20 and
            // 21 the irsaliye series and number. satirSonu must therefore return at least 22
            // entries.
            sonuc = satirSonu(evrakSeri, evrakSira, alisSatisTipi, evrakTipiDetayTablosu, normalIade, tabloMasterAdi);
            string stIlkBakiye = "0";
            string stToplamBakiye = "0";
            string stOzelKodAciklama = "0";
            string stSatirTopluIsk1 = "0";
            string stSatirTopluIsk2 = "0";
            string stSatirTopluIsk3 = "0";
            // These three rates are later applied one after another to every item's net price, as
            // percentages. They must parse as double, or building the rows fails inside that
            // query's catch.
            stSatirTopluIsk1 = sonuc[13];
            stSatirTopluIsk2 = sonuc[14];
            stSatirTopluIsk3 = sonuc[15];
            stOdemeTipi = sonuc[16];
            stOzelKod = sonuc[17];
            stAciklama = sonuc[18];
            stSevkAdresKodu = sonuc[19];
            stIrsaliyeEvrakSeri = sonuc[20];
            stIrsaliyeEvrakSira = sonuc[21];

            string kolonDeger = "OZELKODLAR";
            string kolonAdi = "ACIKLAMA";

            // kolonDegerOkuSirket is called with OZELKODLAR, ACIKLAMA and a WHERE text built from
            // the special code and frmGiris.plasiyerKodu. Rows whose PLASIYERKODU is empty match
            // as well as rows with that code. The next call repeats the same filter for ACIKLAMA2.
            stOzelKodAciklama = kolonDegerOkuSirket(kolonDeger, kolonAdi, " WHERE KOD='" + stOzelKod + "' AND (PLASIYERKODU='' OR PLASIYERKODU='" + frmGiris.plasiyerKodu + "')");

            string kolonDeger2 = "OZELKODLAR";
            string kolonAdi2 = "ACIKLAMA2";

            string stOzelKodAciklama2 = kolonDegerOkuSirket(kolonDeger2, kolonAdi2, " WHERE KOD='" + stOzelKod + "' AND (PLASIYERKODU='' OR PLASIYERKODU='" + frmGiris.plasiyerKodu + "')");
            string stMusteriOzelKod1 = "";
            string stMusteriOzelKod2 = "";
            string stMusteriUnvan2 = "";

            string[] stArstotoplam = new string[3];
            // The grand total string sonuc[2] is split on the character frmGiris.clsDecimalDegeri.
            // ParaOku's result for the integer part gets " TL ". A one-digit fraction is padded to
            // two digits, and it is added with " Kurus " only when above zero. Example: "125,5"
            // with a comma separator splits into "125" and "5". The "5" becomes "50", giving
            // ParaOku("125") + " TL " + ParaOku("50") + " Kurus ". Whatever the variable name
            // says, this text is what fills @yaziileTutar on the last page.
            stArstotoplam = sonuc[2].Split(Convert.ToChar(frmGiris.clsDecimalDegeri));
            stFiiliSevkTarihi = stFiiliSevkTarihi + ParaOku(stArstotoplam[0]) + " TL ";
            if (stArstotoplam.Length > 1)
            {
                if (stArstotoplam[1].Length == 1)
                {
                    stArstotoplam[1] = stArstotoplam[1] + "0";
                }
                if (float.Parse(stArstotoplam[1]) > 0)
                {
                    stFiiliSevkTarihi = stFiiliSevkTarihi + ParaOku(stArstotoplam[1]) + " Kurus ";
                }
            }
            // The amount text goes through turkcelestir, just as every written line does later.
            stFiiliSevkTarihi = turkcelestir(stFiiliSevkTarihi);
            string SqlSorgu;
            // The first connection reads the customer row, the shipping address row and, for
            // DATMASTER, the depot codes. Any exception only closes the connection, so every field
            // not yet read keeps its empty-string default and the build goes on with blanks.
            SqlCeConnection Baglanti = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                Baglanti.Open();
                SqlCeCommand Komut = new SqlCeCommand();
                Komut.Connection = Baglanti;

                Komut.CommandText = "SELECT * FROM MUSTERI WHERE MUSTERIKODU=@musteriKodu";
                // A null customer code is sent as an empty string, so the query simply finds no
                // row and the header fields stay empty.
                Komut.Parameters.AddWithValue("@musteriKodu", musteriKodu ?? "");
                SqlCeDataReader Okuyucu = Komut.ExecuteReader();
                // Only the first matching customer row is read. With no match, name, address, tax
                // and code fields all stay empty strings.
                if (Okuyucu.Read())
                {
                    stAdSoyad = Okuyucu["UNVAN"].ToString();
                    stAdres1 = Okuyucu["ADRES"].ToString();
                    stIl = Okuyucu["IL"].ToString();
                    stIlce = Okuyucu["ILCE"].ToString();
                    stIsOrani = Okuyucu["ISKONTOORANI"].ToString();
                    stTelefon = Okuyucu["TELEFON"].ToString();
                    stVrgNo = Okuyucu["VERGINUMARASI"].ToString();
                    stVergiDairesi = Okuyucu["VERGIDAIRESI"].ToString();
                    stMusteriOzelKodu = Okuyucu["OZELKODU"].ToString();
                    stMusteriOzelKod1 = Okuyucu["OZELKOD1"].ToString();
                    stMusteriOzelKod2 = Okuyucu["OZELKOD2"].ToString();
                    stMusteriUnvan2 = Okuyucu["UNVAN2"].ToString();
                    stPostaKodu = Okuyucu["POSTAKODU"].ToString();
                }
                Okuyucu.Close();
                Komut.CommandText = "SELECT * FROM MUSTERIADRESLERI WHERE MUSTERIKODU=@musteriKodu AND SIRA=@sira";
                // The same command object is reused for the next query, so its parameters must be
                // cleared before the new ones are added. Otherwise the earlier @musteriKodu would
                // be added a second time.
                Komut.Parameters.Clear();
                Komut.Parameters.AddWithValue("@musteriKodu", musteriKodu ?? "");
                Komut.Parameters.AddWithValue("@sira", stSevkAdresKodu ?? "");
                Okuyucu = Komut.ExecuteReader();
                if (Okuyucu.Read())
                {
                    stAdres2 = Okuyucu["ADRES"].ToString();
                    stSevkIl = Okuyucu["IL"].ToString();
                    stSevkIlce = Okuyucu["ILCE"].ToString();
                }
                Okuyucu.Close();

                // Only the DATMASTER path reads CIKISDEPO and GIRISDEPO. For other master tables
                // both depot fields stay empty, yet they still go through depoAdiBul.
                if (tabloMasterAdi == "DATMASTER")
                {
                    Komut.Connection = Baglanti;
                    Komut.CommandText = "SELECT * FROM DATMASTER WHERE EVRAKSERI=@evrakSeri AND EVRAKSIRA=@evrakSira";
                    Komut.Parameters.Clear();
                    Komut.Parameters.AddWithValue("@evrakSeri", evrakSeri ?? "");
                    Komut.Parameters.AddWithValue("@evrakSira", evrakSira ?? "");
                    Okuyucu = Komut.ExecuteReader();
                    if (Okuyucu.Read())
                    {
                        stCikisDepo = Okuyucu["CIKISDEPO"].ToString();
                        stGirisDepo = Okuyucu["GIRISDEPO"].ToString();
                    }
                    Okuyucu.Close();
                }
                // Both depoAdiBul calls sit inside the try after this close. An exception in any
                // earlier query skips them, so the @KaynakDepo and @HedefDepo fields keep the raw
                // codes or stay empty.
                Baglanti.Close();

                //DEPO ADI BUL
                stCikisDepo = depoAdiBul(stCikisDepo);
                stGirisDepo = depoAdiBul(stGirisDepo);
            }
            catch
            {
                Baglanti.Close();
            }
            // The second connection reads only the first detail row. It supplies FISNO, the
            // currency code, the record dates and the two balance figures. If the query fails or
            // returns no row, stFisNo, stDovizTipi and the dates stay empty and both balances stay
            // "0".
            try
            {
                Baglanti.Open();
                SqlSorgu = "";
                if (tabloMasterAdi != "DATMASTER")
                {
                    // The table name is joined into the SQL text because table names cannot be
                    // passed as parameters. The inner joins with ARACSTOK and DOVIZLER mean a
                    // detail row with no matching stock or currency yields no result.
                    SqlSorgu = "SELECT T.*,D.DOVIZKODU FROM " + tabloAdi + " T, ARACSTOK S,DOVIZLER D WHERE  T.DOVIZTIPI=D.KARSIDOVIZKODU AND S.STOKKODU=T.STOKKODU AND T.EVRAKSERI=@evrakSeri AND T.EVRAKSIRA=@evrakSira AND T.TIPI=@tipi";
                }
                else
                {
                    // For depot transfers the query adds constant columns: an empty FISNO, 'TL' as
                    // DOVIZTIPI, and a DOVIZTUTARI computed as ARATOPLAM plus its KDV. This keeps
                    // the reader code below shared by both cases; the type is fixed to SATIS and
                    // DEPOTRANSFER instead of using @tipi.
                    SqlSorgu = "SELECT *,'' AS FISNO, 'TL' AS DOVIZTIPI, (DETAYTABLO.ARATOPLAM+(DETAYTABLO.ARATOPLAM*DETAYTABLO.KDVORANI/100)) AS DOVIZTUTARI FROM " + tabloAdi + " DETAYTABLO,ARACSTOK STOK WHERE  STOK.STOKKODU=DETAYTABLO.STOKKODU AND DETAYTABLO.EVRAKSERI=@evrakSeri AND DETAYTABLO.EVRAKSIRA=@evrakSira AND DETAYTABLO.TIPI='SATIS' AND DETAYTABLO.EVRAKTIPI='DEPOTRANSFER'";
                }
                SqlCeCommand Komut = new SqlCeCommand(SqlSorgu, Baglanti);
                Komut.Parameters.AddWithValue("@evrakSeri", evrakSeri ?? "");
                Komut.Parameters.AddWithValue("@evrakSira", evrakSira ?? "");
                if (tabloMasterAdi != "DATMASTER")
                {
                    Komut.Parameters.AddWithValue("@tipi", alisSatisTipi ?? "");
                }
                SqlCeDataReader Okuyucu = Komut.ExecuteReader();
                if (Okuyucu.Read())
                {
                    float bakiye = 0;
                    float bakiye2 = 0;
                    stFisNo = Okuyucu["FISNO"].ToString();
                    if (tabloMasterAdi != "DATMASTER")
                    {
                        stDovizTipi = Okuyucu["DOVIZKODU"].ToString();
                    }
                    else
                    {
                        stDovizTipi = Okuyucu["DOVIZTIPI"].ToString();
                    }

                    // The running balance is debt ("B") minus credit ("A") for the customer,
                    // formatted by altFiyatCevir. The opening balance subtracts this document's
                    // grand total. Example: debt 1500 and credit 400 give 1100, and a grand total
                    // of 300 gives an opening balance of 800. Both strings must parse back with
                    // float.Parse in the current culture.
                    bakiye = clsCariHareket.musteriAlacak(musteriKodu, "A");
                    bakiye2 = clsCariHareket.musteriBorc(musteriKodu, "B");
                    stToplamBakiye = clsFormat.altFiyatCevir(bakiye2 - bakiye);
                    stIlkBakiye = clsFormat.altFiyatCevir((float.Parse(stToplamBakiye) - float.Parse(sonuc[2])));

                    // stSaat is the moment of printing, not a field of the record. TARIH and
                    // TESLIMTARIHI are formatted dd/MM/yyyy, where the slash is the current
                    // culture's date separator. stTeslimTarihi is the value later placed at
                    // @fiiliSevkTarihi.
                    stSaat = string.Format("{0:HH:mm}", System.DateTime.Now);
                    stTarih = string.Format("{0:dd/MM/yyyy}", Okuyucu["TARIH"]);
                    stTeslimTarihi = string.Format("{0:dd/MM/yyyy}", Okuyucu["TESLIMTARIHI"]);
                }
                Okuyucu.Close();
                Baglanti.Close();
            }
            catch
            {
                Baglanti.Close();
            }





            /********************************************************
             UST BILGILER
             **********************************************************/
            string stDizinYolu = "";
            string stSablonYoluTam = "";
            string stDosyaYoluTam = "";
            stDizinYolu = frmGiris.ceSirketDbYol;
            if (!Directory.Exists(stDizinYolu + @"\Sablonlar"))
            {
                Directory.CreateDirectory(stDizinYolu + @"\Sablonlar");
            }
            if (!Directory.Exists(stDizinYolu + @"\Evraklar"))
            {
                Directory.CreateDirectory(stDizinYolu + @"\Evraklar");
            }
            // Output files are grouped in one folder per detail table name under Evraklar, created
            // here on first use.
            if (!Directory.Exists(stDizinYolu + @"\Evraklar\" + tabloAdi))
            {
                Directory.CreateDirectory(stDizinYolu + @"\Evraklar\" + tabloAdi);
            }
            // The template is <evrakSablonAdi>.txt under Sablonlar. The output file name is the
            // series followed by the number, e.g. series "A" and number "15" give
            // Evraklar\<tabloAdi>\A15.txt. Printing the same record again therefore reuses the
            // same file name.
            stSablonYoluTam = stDizinYolu + @"Sablonlar\" + evrakSablonAdi + ".txt";
            stDosyaYoluTam = stDizinYolu + @"Evraklar\" + tabloAdi + @"\" + evrakSeri + evrakSira + ".txt";

            // These are the header placeholder names. For every template line, each name is passed
            // in this order to birDefaDonenler, together with its value and width. A template
            // placeholder not listed here is handled only by the Replace calls further down.
            string[] alanlar = {
								   "@MusteriKodu","@unvan1","@adres1","@adres2","@telefon","@ili","@ilce","@vergiDairesi","@vergiNo",
								   "@fisNo","@evrakSeri","@evrakSira","@irsaliyeEvrakSeri","@irsaliyeEvrakSira","@duzenlemeSaati","@duzenlemeTarihi","@fiiliSevkTarihi",
								   "@yaziileTutar","@dovizTipi","@dovizKuru"
								   ,"@eskiBorcBakiye","@sonBorcBakiye","@unvan2"
								   ,"@KaynakDepo","@HedefDepo","@PlasiyerKodu","@PlasiyerAdi"
								   ,"@KoliAdedi","@ToplamMiktar","@OdemeTipi","@ozelKodAciklama","@2ozelKodAciklama","@ozelKod"
								   ,"@Aciklama","@sevkAdres1","@sevkAdres2","@sevkIli","@sevkIlce"
								   ,"@musteriOzelKodu","@musteriOzelKod1","@musteriOzelKod2","@musteriUnvan2"
                                   ,"@postaKodu"
								   };
            int sablondakiAlanlarToplamSayisi = alanlar.Length;
            if (File.Exists(stSablonYoluTam))
            {
                // Exactly maxSatir template lines are read into ustHarfler, and the same array is
                // reused for every page. Lines past maxSatir are ignored. A template shorter than
                // maxSatir is topped up with asterisk filler lines, which print as spaces.
                TextReader dosyaOkuyucu = new StreamReader(stSablonYoluTam);
                string[] ustHarfler = new string[maxSatir];
                for (int sablonSatiri = 0; sablonSatiri < maxSatir; sablonSatiri++)
                {
                    string line = "";
                    line = "";
                    line = dosyaOkuyucu.ReadLine();
                    if (line == null)
                    {
                        line = soldanOkuSolaDayali("***************************************************************************************************************", hangiKarakter);
                    }
                    ustHarfler[sablonSatiri] = line;
                }
                dosyaOkuyucu.Close();
                dosyaOkuyucu = null;


                //DOSYAYA YAZMAYA BASLA
                if (File.Exists(stDosyaYoluTam))
                {
                    // Any earlier output for the same record is deleted first, so the new file
                    // never keeps stale pages.
                    File.Delete(stDosyaYoluTam);
                }
                TextWriter dosyaYazici = new StreamWriter(stDosyaYoluTam);

                // The ilkSayfaBoslugu blank lines are written once at the top of the file, not at
                // the top of every page.
                for (int bosSatir = 0; bosSatir < ilkSayfaBoslugu; bosSatir++)
                {
                    dosyaYazici.WriteLine();
                }

                // irsaliyeToptanIskonto holds, per page, the running total of ARATOPLAM over all
                // rows printed up to the end of that page. It is shown at @yaziileTutar on earlier
                // pages, next to the label that @Yalniz* becomes there.
                float[] irsaliyeToptanIskonto;
                irsaliyeToptanIskonto = new float[sayfaSayisi];
                for (int aa = 0; aa < sayfaSayisi; aa++)
                {
                    string son = "";

                    // koliAdedi and toplamMiktar are called again on every page, though their
                    // results are printed only on the last page.
                    string iskStr = koliAdedi(evrakSeri, evrakSira, alisSatisTipi, evrakTipiDetayTablosu, normalIade, tabloAdi);
                    string toplamMiktarStr = toplamMiktar(evrakSeri, evrakSira, alisSatisTipi, evrakTipiDetayTablosu, normalIade, tabloAdi);

                    if (stoklarBirlessinmi)
                    {
                        // TOP((aa+1)*maxKacKalem) with ORDER BY SIRANO picks every row up to the
                        // end of the current page, in the same order the item rows are printed.
                        // Example: 10 rows per page on page index 1 gives TOP(20), so the sum
                        // covers rows 1 to 20.
                        son = "SELECT SUM(TUTAR) AS TUTAR FROM (SELECT TOP("
                            + (aa + 1) * maxKacKalem + ") SH.ARATOPLAM AS TUTAR FROM "
                            + tabloAdi + " SH, ARACSTOK S WHERE S.STOKKODU=SH.STOKKODU AND SH.EVRAKSERI=@evrakSeri AND SH.EVRAKSIRA=@evrakSira AND SH.TIPI=@tipi ORDER BY SIRANO) T1";
                    }
                    else
                    {
                        son = "SELECT SUM(TUTAR) AS TUTAR FROM (SELECT TOP("
                            + (aa + 1) * maxKacKalem + ") SH.ARATOPLAM AS TUTAR FROM "
                            + tabloAdi + " SH, ARACSTOK S WHERE S.STOKKODU=SH.STOKKODU AND SH.EVRAKSERI=@evrakSeri AND SH.EVRAKSIRA=@evrakSira AND SH.TIPI=@tipi ORDER BY SIRANO) T1";
                    }
                    SqlCeConnection Baglanti2 = new SqlCeConnection(frmGiris.ceConnStringSirket);
                    try
                    {
                        Baglanti2.Open();
                        SqlCeCommand Komut2 = new SqlCeCommand(son, Baglanti2);
                        Komut2.Parameters.AddWithValue("@evrakSeri", evrakSeri ?? "");
                        Komut2.Parameters.AddWithValue("@evrakSira", evrakSira ?? "");
                        Komut2.Parameters.AddWithValue("@tipi", alisSatisTipi ?? "");
                        SqlCeDataReader Okuyucu2 = Komut2.ExecuteReader();
                        if (Okuyucu2.Read())
                        {
                            // When no row matches, SUM yields NULL. Its ToString is empty, so
                            // float.Parse throws, and the catch below stores 0 for this page.
                            irsaliyeToptanIskonto[aa] = float.Parse(Okuyucu2["TUTAR"].ToString());
                        }
                        Okuyucu2.Close();
                        Baglanti2.Close();
                    }
                    catch
                    {
                        Baglanti2.Close();
                        irsaliyeToptanIskonto[aa] = 0;
                    }


                    // Each page walks the whole template in memory. Every header and footer line
                    // is rewritten from its original text, because each page works on its own copy
                    // of the line.
                    foreach (string satir in ustHarfler)
                    {
                        string ustsatir = "";
                        if (hangiStun > 0)
                        {
                            satir.Substring(hangiStun, hangiKarakter);
                        }
                        ustsatir = satir;
                        // Each branch below returns the updated line from birDefaDonenler, and
                        // that result is passed into the next test, so replacements build up on
                        // one string. Fields other than the amount text, balances and footer codes
                        // get the same value on every page.
                        foreach (string alan in alanlar)
                        {
                            if (alan == "@unvan1")
                            {
                                ustsatir = birDefaDonenler(alan, stAdSoyad, ustsatir, evrakSablonAdi, false,
                                                            sablondegerleri.ustBilgiUzunluk.unvan1Length);
                            }
                            else if (alan == "@unvan2")
                            {
                                // The asterisk run is appended to stAdSoyad itself, so it grows
                                // with every template line processed and its tail prints as
                                // spaces. Only the text past the first unvan1Length characters
                                // goes to @unvan2. Example: with unvan1Length 30, characters from
                                // index 30 onward are used.
                                stAdSoyad = stAdSoyad + "**************************************************************";
                                String stYeniAdSoyad = stAdSoyad;
                                if (stAdSoyad.Length > sablondegerleri.ustBilgiUzunluk.unvan1Length)
                                {
                                    stYeniAdSoyad = stAdSoyad.Substring(sablondegerleri.ustBilgiUzunluk.unvan1Length, stAdSoyad.Length - sablondegerleri.ustBilgiUzunluk.unvan1Length);
                                }

                                ustsatir = birDefaDonenler(alan, stYeniAdSoyad, ustsatir, evrakSablonAdi, false,
                                                            sablondegerleri.ustBilgiUzunluk.unvan2Length);
                            }
                            else if (alan == "@adres1")
                            {
                                string A = "";
                                // A first address longer than adres1Length is cut to
                                // adres1Length-1 characters. Example: width 30 and a 45-character
                                // address give the first 29 characters. Shorter addresses pass
                                // through unchanged.
                                if (stAdres1.Length > sablondegerleri.ustBilgiUzunluk.adres1Length)
                                {
                                    A = stAdres1.Substring(0, sablondegerleri.ustBilgiUzunluk.adres1Length - 1);
                                }
                                else
                                {
                                    A = stAdres1;
                                }
                                ustsatir = birDefaDonenler(alan, A, ustsatir, evrakSablonAdi, false,
                                                            sablondegerleri.ustBilgiUzunluk.adres1Length);
                            }
                            else if (alan == "@adres2")
                            {
                                // The second line starts at index adres1Length-1, exactly where
                                // @adres1 stopped, and its length leaves off the final character.
                                // Example: width 30 gives Substring(29, total-31). Because
                                // stAdres1 keeps the asterisks, a short address shows up as a
                                // trailing run of asterisks, that is, spaces.
                                stAdres1 = stAdres1 + "****************************************************************";
                                string B = "";
                                if (stAdres1.Length > sablondegerleri.ustBilgiUzunluk.adres1Length)
                                {
                                    if (stAdres1.Length > sablondegerleri.ustBilgiUzunluk.adres1Length)
                                    {
                                        B = stAdres1.Substring(sablondegerleri.ustBilgiUzunluk.adres1Length - 1, stAdres1.Length - sablondegerleri.ustBilgiUzunluk.adres1Length - 1);
                                    }
                                    else
                                    {
                                        B = stAdres1.Substring(hangiKarakter, stAdres1.Length - hangiKarakter);
                                    }
                                }
                                ustsatir = birDefaDonenler(alan, B, ustsatir, evrakSablonAdi, false,
                                                            sablondegerleri.ustBilgiUzunluk.adres2Length);
                            }
                            else if (alan == "@telefon")
                            {
                                ustsatir = birDefaDonenler(alan, stTelefon, ustsatir, evrakSablonAdi, false,
                                                            sablondegerleri.ustBilgiUzunluk.telefonLength);
                            }
                            else if (alan == "@ili")
                            {
                                ustsatir = birDefaDonenler(alan, stIl, ustsatir, evrakSablonAdi, false,
                                                            sablondegerleri.ustBilgiUzunluk.iliLength);
                            }
                            else if (alan == "@ilce")
                            {
                                ustsatir = birDefaDonenler(alan, stIlce, ustsatir, evrakSablonAdi, false,
                                                            sablondegerleri.ustBilgiUzunluk.ilceLength);
                            }
                            else if (alan == "@sevkAdres1")
                            {
                                // The shipping address splits the same way as the first address.
                                // Here the split point is sevkAdres1Length, and only the field
                                // width given to birDefaDonenler for @sevkAdres2 comes from
                                // sevkAdres2Length.
                                string A = "";
                                if (stAdres2.Length > sablondegerleri.ustBilgiUzunluk.sevkAdres1Length)
                                {
                                    A = stAdres2.Substring(0, sablondegerleri.ustBilgiUzunluk.sevkAdres1Length - 1);
                                }
                                else
                                {
                                    A = stAdres2;
                                }
                                ustsatir = birDefaDonenler(alan, A, ustsatir, evrakSablonAdi, false,
                                                            sablondegerleri.ustBilgiUzunluk.sevkAdres1Length);
                            }
                            else if (alan == "@sevkAdres2")
                            {
                                stAdres2 = stAdres2 + "****************************************************************";
                                string B = "";
                                if (stAdres2.Length > sablondegerleri.ustBilgiUzunluk.sevkAdres1Length)
                                {
                                    if (stAdres2.Length > sablondegerleri.ustBilgiUzunluk.sevkAdres1Length)
                                    {
                                        B = stAdres2.Substring(sablondegerleri.ustBilgiUzunluk.sevkAdres1Length - 1, stAdres2.Length - sablondegerleri.ustBilgiUzunluk.sevkAdres1Length - 1);
                                    }
                                    else
                                    {
                                        B = stAdres2.Substring(hangiKarakter, stAdres2.Length - hangiKarakter);
                                    }
                                }
                                ustsatir = birDefaDonenler(alan, B, ustsatir, evrakSablonAdi, false,
                                                            sablondegerleri.ustBilgiUzunluk.sevkAdres2Length);
                            }
                            else if (alan == "@sevkIli")
                            {
                                ustsatir = birDefaDonenler(alan, stSevkIl, ustsatir, evrakSablonAdi, false,
                                                            sablondegerleri.ustBilgiUzunluk.sevkIliLength);
                            }
                            else if (alan == "@sevkIlce")
                            {
                                ustsatir = birDefaDonenler(alan, stSevkIlce, ustsatir, evrakSablonAdi, true,
                                                            sablondegerleri.ustBilgiUzunluk.sevkIlceLength);
                            }
                            else if (alan == "@vergiDairesi")
                            {
                                ustsatir = birDefaDonenler(alan, stVergiDairesi, ustsatir, evrakSablonAdi, false,
                                                            sablondegerleri.ustBilgiUzunluk.vergiDairesiLength);
                            }
                            else if (alan == "@vergiNo")
                            {
                                ustsatir = birDefaDonenler(alan, stVrgNo, ustsatir, evrakSablonAdi, false,
                                                            sablondegerleri.ustBilgiUzunluk.vergiNoLength);
                            }
                            else if (alan == "@fisNo")
                            {
                                ustsatir = birDefaDonenler(alan, stFisNo, ustsatir, evrakSablonAdi, false,
                                                            sablondegerleri.ustBilgiUzunluk.fisNoLength);
                            }
                            else if (alan == "@evrakSeri")
                            {
                                ustsatir = birDefaDonenler(alan, evrakSeri, ustsatir, evrakSablonAdi, true,
                                                            sablondegerleri.ustBilgiUzunluk.evrakSeriLength);
                            }
                            else if (alan == "@evrakSira")
                            {
                                ustsatir = birDefaDonenler(alan, evrakSira, ustsatir, evrakSablonAdi, false,
                                                            sablondegerleri.ustBilgiUzunluk.evrakSiraLength);
                            }
                            else if (alan == "@irsaliyeEvrakSeri")
                            {
                                ustsatir = birDefaDonenler(alan, stIrsaliyeEvrakSeri, ustsatir, evrakSablonAdi, true,
                                                            sablondegerleri.ustBilgiUzunluk.irsaliyeEvrakSeriLength);
                            }
                            else if (alan == "@irsaliyeEvrakSira")
                            {
                                ustsatir = birDefaDonenler(alan, stIrsaliyeEvrakSira, ustsatir, evrakSablonAdi, false,
                                                            sablondegerleri.ustBilgiUzunluk.irsaliyeEvrakSiraLength);
                            }
                            else if (alan == "@duzenlemeSaati")
                            {
                                ustsatir = birDefaDonenler(alan, stSaat, ustsatir, evrakSablonAdi, false,
                                                            sablondegerleri.ustBilgiUzunluk.duzenlemeSaatiLength);
                            }
                            else if (alan == "@duzenlemeTarihi")
                            {
                                ustsatir = birDefaDonenler(alan, stTarih, ustsatir, evrakSablonAdi, false,
                                                            sablondegerleri.ustBilgiUzunluk.duzenlemeTarihiLength);
                            }
                            else if (alan == "@fiiliSevkTarihi")
                            {
                                ustsatir = birDefaDonenler(alan, stTeslimTarihi, ustsatir, evrakSablonAdi, false,
                                                            sablondegerleri.ustBilgiUzunluk.fiiliSevkTarihiLength);
                            }
                            else if (alan == "@yaziileTutar")
                            {
                                // On the last page @yaziileTutar gets the text built from ParaOku.
                                // Earlier pages instead get the running page total with two
                                // decimals and the currency code. Example: 1234.5 and "TL" give "
                                // 1234.50 TL", with the decimal separator of the current culture.
                                if (aa + 1 == sayfaSayisi)
                                {
                                    ustsatir = birDefaDonenler(alan, stFiiliSevkTarihi, ustsatir, evrakSablonAdi, false,
                                                            sablondegerleri.ustBilgiUzunluk.yaziileTutarLength);
                                }
                                else
                                {
                                    ustsatir = birDefaDonenler(alan, " " + string.Format("{0:0.00}", irsaliyeToptanIskonto[aa]) + " " + stDovizTipi, ustsatir, evrakSablonAdi, false,
                                                            sablondegerleri.ustBilgiUzunluk.yaziileTutarLength);
                                }
                            }
                            else if (alan == "@dovizTipi")
                            {
                                ustsatir = birDefaDonenler(alan, stDovizTipi, ustsatir, evrakSablonAdi, false,
                                                            sablondegerleri.ustBilgiUzunluk.dovizTipiLength);
                            }
                            else if (alan == "@dovizKuru")
                            {
                                ustsatir = birDefaDonenler(alan, stDovizKuru, ustsatir, evrakSablonAdi, true,
                                                            sablondegerleri.ustBilgiUzunluk.dovizKuruLength);
                            }
                            else if (alan == "@eskiBorcBakiye")
                            {
                                // A negative opening balance is printed as its absolute value with
                                // "A", and zero or positive as is with "B". Example: "-250" prints
                                // as 250.00 A in #,##0.00 form, with culture-dependent separators.
                                // Pages before the last get asterisks, which become blanks.
                                string eskiAlacakBorc = "A";
                                double eskiBakiye = 0;
                                if (double.Parse(stIlkBakiye) < 0)
                                {
                                    eskiBakiye = (-1) * double.Parse(stIlkBakiye);
                                    eskiAlacakBorc = "A";
                                }
                                else
                                {
                                    eskiBakiye = double.Parse(stIlkBakiye);
                                    eskiAlacakBorc = "B";
                                }
                                if (aa + 1 == sayfaSayisi)
                                {
                                    ustsatir = birDefaDonenler(alan, string.Format("{0:#,##0.00}", eskiBakiye) + " " + eskiAlacakBorc, ustsatir, evrakSablonAdi, true,
                                                                sablondegerleri.ustBilgiUzunluk.eskiBorcBakiyeLength);
                                }
                                else
                                {
                                    ustsatir = birDefaDonenler(alan, "***************", ustsatir, evrakSablonAdi, true,
                                                                sablondegerleri.ustBilgiUzunluk.eskiBorcBakiyeLength);
                                }
                            }
                            else if (alan == "@sonBorcBakiye")
                            {
                                string sonAlacakBorc = "A";
                                double sonBakiye = 0;
                                if (double.Parse(stToplamBakiye) < 0)
                                {
                                    sonBakiye = (-1) * double.Parse(stToplamBakiye);
                                    sonAlacakBorc = "A";
                                }
                                else
                                {
                                    sonBakiye = double.Parse(stToplamBakiye);
                                    sonAlacakBorc = "B";
                                }
                                if (aa + 1 == sayfaSayisi)
                                {
                                    ustsatir = birDefaDonenler(alan, string.Format("{0:#,##0.00}", sonBakiye) + " " + sonAlacakBorc, ustsatir, evrakSablonAdi, true,
                                                                sablondegerleri.ustBilgiUzunluk.sonBorcBakiyeLength);
                                }
                                else
                                {
                                    ustsatir = birDefaDonenler(alan, "***************", ustsatir, evrakSablonAdi, true,
                                                                sablondegerleri.ustBilgiUzunluk.sonBorcBakiyeLength);
                                }
                            }
                            else if (alan == "@MusteriKodu")
                            {
                                ustsatir = birDefaDonenler(alan, musteriKodu, ustsatir, evrakSablonAdi, false,
                                                            sablondegerleri.ustBilgiUzunluk.MusteriKoduLength);
                            }
                            else if (alan == "@musteriOzelKodu")
                            {
                                ustsatir = birDefaDonenler(alan, stMusteriOzelKodu, ustsatir, evrakSablonAdi, false,
                                                            sablondegerleri.ustBilgiUzunluk.musteriOzelKoduLength);
                            }
                            else if (alan == "@musteriOzelKod1")
                            {
                                ustsatir = birDefaDonenler(alan, stMusteriOzelKod1, ustsatir, evrakSablonAdi, false,
                                                            sablondegerleri.ustBilgiUzunluk.musteriOzelKod1Length);
                            }
                            else if (alan == "@musteriOzelKod2")
                            {
                                ustsatir = birDefaDonenler(alan, stMusteriOzelKod2, ustsatir, evrakSablonAdi, false,
                                                            sablondegerleri.ustBilgiUzunluk.musteriOzelKod2Length);
                            }
                            else if (alan == "@musteriUnvan2")
                            {
                                ustsatir = birDefaDonenler(alan, stMusteriUnvan2, ustsatir, evrakSablonAdi, false,
                                                            sablondegerleri.ustBilgiUzunluk.musteriUnvan2Length);
                            }
                            else if (alan == "@KaynakDepo")
                            {
                                ustsatir = birDefaDonenler(alan, stCikisDepo, ustsatir, evrakSablonAdi, false,
                                                            sablondegerleri.ustBilgiUzunluk.kaynakDepoLength);
                            }
                            else if (alan == "@HedefDepo")
                            {
                                ustsatir = birDefaDonenler(alan, stGirisDepo, ustsatir, evrakSablonAdi, false,
                                                            sablondegerleri.ustBilgiUzunluk.hedefDepoLength);
                            }
                            else if (alan == "@PlasiyerKodu")
                            {
                                // The salesperson fields take their widths from altBilgiUzunluk,
                                // unlike most header fields. Like the totals, they are filled only
                                // on the last page.
                                if (aa + 1 == sayfaSayisi)
                                {
                                    ustsatir = birDefaDonenler(alan, frmGiris.plasiyerKodu, ustsatir, evrakSablonAdi, false,
                                                            sablondegerleri.altBilgiUzunluk.PlasiyerKoduLength);
                                }
                                else
                                {
                                    ustsatir = birDefaDonenler(alan, "******", ustsatir, evrakSablonAdi, false,
                                                            sablondegerleri.altBilgiUzunluk.PlasiyerKoduLength);
                                }
                            }
                            else if (alan == "@PlasiyerAdi")
                            {
                                if (aa + 1 == sayfaSayisi)
                                {
                                    ustsatir = birDefaDonenler(alan, PlasiyerBilgileri.adi, ustsatir, evrakSablonAdi, false,
                                                            sablondegerleri.altBilgiUzunluk.PlasiyerAdiLength);
                                }
                                else
                                {
                                    ustsatir = birDefaDonenler(alan, "****************", ustsatir, evrakSablonAdi, false,
                                                            sablondegerleri.altBilgiUzunluk.PlasiyerAdiLength);
                                }
                            }
                            else if (alan == "@KoliAdedi")
                            {
                                if (aa + 1 == sayfaSayisi)
                                {
                                    ustsatir = birDefaDonenler(alan, iskStr, ustsatir, evrakSablonAdi, false,
                                                            sablondegerleri.altBilgiUzunluk.KoliAdediLength);
                                }
                                else
                                {
                                    ustsatir = birDefaDonenler(alan, "****************", ustsatir, evrakSablonAdi, false,
                                                            sablondegerleri.altBilgiUzunluk.KoliAdediLength);
                                }
                            }
                            else if (alan == "@ToplamMiktar")
                            {
                                if (aa + 1 == sayfaSayisi)
                                {
                                    ustsatir = birDefaDonenler(alan, toplamMiktarStr, ustsatir, evrakSablonAdi, false,
                                                            sablondegerleri.altBilgiUzunluk.ToplamMiktarLength);
                                }
                                else
                                {
                                    ustsatir = birDefaDonenler(alan, "****************", ustsatir, evrakSablonAdi, false,
                                                            sablondegerleri.altBilgiUzunluk.ToplamMiktarLength);
                                }
                            }
                            else if (alan == "@OdemeTipi")
                            {
                                if (aa + 1 == sayfaSayisi)
                                {
                                    ustsatir = birDefaDonenler(alan, stOdemeTipi, ustsatir, evrakSablonAdi, false,
                                                            sablondegerleri.altBilgiUzunluk.OdemeTipiLength);
                                }
                                else
                                {
                                    ustsatir = birDefaDonenler(alan, "****************", ustsatir, evrakSablonAdi, false,
                                                            sablondegerleri.altBilgiUzunluk.OdemeTipiLength);
                                }
                            }
                            else if (alan == "@ozelKod")
                            {
                                if (aa + 1 == sayfaSayisi)
                                {
                                    ustsatir = birDefaDonenler(alan, stOzelKod, ustsatir, evrakSablonAdi, false,
                                                            sablondegerleri.ustBilgiUzunluk.ozelKodLength);
                                }
                                else
                                {
                                    ustsatir = birDefaDonenler(alan, "****************", ustsatir, evrakSablonAdi, false,
                                                            sablondegerleri.ustBilgiUzunluk.ozelKodLength);
                                }
                            }
                            else if (alan == "@ozelKodAciklama")
                            {
                                if (aa + 1 == sayfaSayisi)
                                {
                                    ustsatir = birDefaDonenler(alan, stOzelKodAciklama, ustsatir, evrakSablonAdi, false,
                                                            sablondegerleri.ustBilgiUzunluk.ozelKodAciklamaLength);
                                }
                                else
                                {
                                    ustsatir = birDefaDonenler(alan, "****************", ustsatir, evrakSablonAdi, false,
                                                            sablondegerleri.ustBilgiUzunluk.ozelKodAciklamaLength);
                                }
                            }
                            else if (alan == "@2ozelKodAciklama")
                            {
                                if (aa + 1 == sayfaSayisi)
                                {
                                    ustsatir = birDefaDonenler(alan, stOzelKodAciklama2, ustsatir, evrakSablonAdi, false,
                                                            sablondegerleri.ustBilgiUzunluk.ozelKodAciklama2Length);
                                }
                                else
                                {
                                    ustsatir = birDefaDonenler(alan, "****************", ustsatir, evrakSablonAdi, false,
                                                            sablondegerleri.ustBilgiUzunluk.ozelKodAciklama2Length);
                                }
                            }
                            else if (alan == "@Aciklama")
                            {
                                if (aa + 1 == sayfaSayisi)
                                {
                                    ustsatir = birDefaDonenler(alan, stAciklama, ustsatir, evrakSablonAdi, false,
                                                            sablondegerleri.ustBilgiUzunluk.faturaUstBilgiAciklamaLength);
                                }
                                else
                                {
                                    ustsatir = birDefaDonenler(alan, "****************", ustsatir, evrakSablonAdi, false,
                                                            sablondegerleri.ustBilgiUzunluk.faturaUstBilgiAciklamaLength);
                                }
                            }
                            else if (alan == "@postaKodu")
                            {
                                if (aa + 1 == sayfaSayisi)
                                {
                                    ustsatir = birDefaDonenler(alan, stPostaKodu, ustsatir, evrakSablonAdi, false,
                                                            sablondegerleri.ustBilgiUzunluk.postaKoduLength);
                                }
                                else
                                {
                                    ustsatir = birDefaDonenler(alan, "****************", ustsatir, evrakSablonAdi, false,
                                                            sablondegerleri.ustBilgiUzunluk.postaKoduLength);
                                }
                            }
                            // If birDefaDonenler returns null, the line becomes an asterisk filler
                            // at width hangiKarakter. The remaining placeholder branches then work
                            // on that filler instead of failing.
                            if (ustsatir == null)
                            {
                                ustsatir = soldanOkuSolaDayali("**********", hangiKarakter);
                            }
                        }


                        // Item-row and already-handled placeholders are stripped from every header
                        // and footer line so no marker text reaches the printer. "@Dinamik2" is
                        // removed before "@Dinamik", which would otherwise leave a stray "2".
                        ustsatir = ustsatir.Replace("@Dinamik2", "");
                        ustsatir = ustsatir.Replace("@Dinamik", "");
                        ustsatir = ustsatir.Replace("@StokKodu", "");
                        ustsatir = ustsatir.Replace("@StokAdi", "");
                        ustsatir = ustsatir.Replace("@Miktar", "");
                        ustsatir = ustsatir.Replace("@2Miktar", "");
                        ustsatir = ustsatir.Replace("@Fiyat", "");
                        ustsatir = ustsatir.Replace("@KdvliFiyat", "");
                        ustsatir = ustsatir.Replace("@1NetFiyat", "");
                        ustsatir = ustsatir.Replace("@2NetFiyat", "");
                        ustsatir = ustsatir.Replace("@3NetFiyat", "");
                        ustsatir = ustsatir.Replace("@birimFiyat", "");
                        ustsatir = ustsatir.Replace("@SatirTutar", "");
                        ustsatir = ustsatir.Replace("@KdvliSatirTutar", "");
                        ustsatir = ustsatir.Replace("@IskontosuzAraToplam", "");
                        // The trailing space or asterisk is part of each pattern. "@Kdv "
                        // disappears together with its space, while "@Kdv*" leaves one asterisk,
                        // so "@Kdv*****" becomes "*****".
                        ustsatir = ustsatir.Replace("@Kdv ", "");
                        ustsatir = ustsatir.Replace("@Isk1 ", "");
                        ustsatir = ustsatir.Replace("@Isk2 ", "");
                        ustsatir = ustsatir.Replace("@Kdv*", "*");
                        ustsatir = ustsatir.Replace("@Isk1*", "*");
                        ustsatir = ustsatir.Replace("@Isk2*", "*");
                        ustsatir = ustsatir.Replace("@KoliAdedi", "");
                        ustsatir = ustsatir.Replace("@ToplamMiktar", "");
                        ustsatir = ustsatir.Replace("@OdemeTipi", "");
                        ustsatir = ustsatir.Replace("@ozelKodAciklama", "");
                        ustsatir = ustsatir.Replace("@2ozelKodAciklama", "");
                        ustsatir = ustsatir.Replace("@ozelKod", "");
                        ustsatir = ustsatir.Replace("@Aciklama", "");
                        ustsatir = ustsatir.Replace("@BirimAdi", "");
                        ustsatir = ustsatir.Replace("@2BirimAdi", "");
                        ustsatir = ustsatir.Replace("@2BirimKodu", "");

                        ustsatir = ustsatir.Replace("@isk1Tutar", "");
                        ustsatir = ustsatir.Replace("@isk2Tutar", "");
                        ustsatir = ustsatir.Replace("@isk3Tutar", "");
                        ustsatir = ustsatir.Replace("@isk4Tutar", "");
                        ustsatir = ustsatir.Replace("@iskontoM", "");
                        ustsatir = ustsatir.Replace("@iskM", "");
                        ustsatir = ustsatir.Replace("@iskonto1Tutar", "");
                        ustsatir = ustsatir.Replace("@iskonto2Tutar", "");
                        ustsatir = ustsatir.Replace("@iskonto3Tutar", "");
                        ustsatir = ustsatir.Replace("@iskonto4Tutar", "");
                        ustsatir = ustsatir.Replace("@iskontoMTutar", "");
                        ustsatir = ustsatir.Replace("@iskontoToplami", "");
                        ustsatir = ustsatir.Replace("@IskontosuzTutar", "");
                        ustsatir = ustsatir.Replace("@urunKdvOrani", "");
                        ustsatir = ustsatir.Replace("@satirAciklama", "");
                        ustsatir = ustsatir.Replace("@stokOzelKod1", "");
                        // The literal label "Net Fiyat:" is dropped from header and footer lines;
                        // item rows are not affected by this step.
                        ustsatir = ustsatir.Replace("Net Fiyat:", "");

                        // On the last page the money placeholders get right-aligned totals at the
                        // altBilgiUzunluk widths. Label placeholders become fixed text, e.g. the
                        // 15-character "@araToplamtxt**" becomes the 15-character "ARA TOPLAM
                        // :", so later columns keep their place.
                        if (aa + 1 == sayfaSayisi)
                        {
                            ustsatir = ustsatir.Replace("@BrutToplam", soldanOkuSagaDayali(clsFormat.altFiyatCevir(sonuc[6]), sablondegerleri.altBilgiUzunluk.BrutToplamLength));
                            ustsatir = ustsatir.Replace("@SipIskToplam", soldanOkuSagaDayali(clsFormat.altFiyatCevir(sonuc[9]), sablondegerleri.altBilgiUzunluk.SiparisAltiIskontoToplamLength));
                            ustsatir = ustsatir.Replace("@SipIskToplam**", soldanOkuSagaDayali(clsFormat.altFiyatCevir(sonuc[9]), sablondegerleri.altBilgiUzunluk.SiparisAltiIskontoToplamLength));
                            ustsatir = ustsatir.Replace("@SatirIskToplam", soldanOkuSagaDayali(clsFormat.altFiyatCevir(sonuc[7]), sablondegerleri.altBilgiUzunluk.SatirIskToplamLength));
                            ustsatir = ustsatir.Replace("@SipIsk1Toplam", soldanOkuSagaDayali(clsFormat.altFiyatCevir(sonuc[10]), sablondegerleri.altBilgiUzunluk.SipIsk1ToplamLength));
                            ustsatir = ustsatir.Replace("@SipIsk2Toplam", soldanOkuSagaDayali(clsFormat.altFiyatCevir(sonuc[11]), sablondegerleri.altBilgiUzunluk.SipIsk2ToplamLength));
                            ustsatir = ustsatir.Replace("@SipIsk3Toplam", soldanOkuSagaDayali(clsFormat.altFiyatCevir(sonuc[12]), sablondegerleri.altBilgiUzunluk.SipIsk3ToplamLength));
                            ustsatir = ustsatir.Replace("@SipIsk1**", soldanOkuSagaDayali(clsFormat.altFiyatCevir(sonuc[13]), sablondegerleri.altBilgiUzunluk.SipIsk1Length));
                            ustsatir = ustsatir.Replace("@SipIsk2**", soldanOkuSagaDayali(clsFormat.altFiyatCevir(sonuc[14]), sablondegerleri.altBilgiUzunluk.SipIsk2Length));
                            ustsatir = ustsatir.Replace("@SipIsk3**", soldanOkuSagaDayali(clsFormat.altFiyatCevir(sonuc[15]), sablondegerleri.altBilgiUzunluk.SipIsk3Length));

                            ustsatir = ustsatir.Replace("@AraToplam", soldanOkuSagaDayali(clsFormat.altFiyatCevir(sonuc[0]), sablondegerleri.altBilgiUzunluk.AraToplamLength));
                            ustsatir = ustsatir.Replace("@KdvToplam", soldanOkuSagaDayali(clsFormat.altFiyatCevir(sonuc[1]), sablondegerleri.altBilgiUzunluk.KdvToplamLength));
                            ustsatir = ustsatir.Replace("@GenelToplam", soldanOkuSagaDayali(clsFormat.altFiyatCevir(sonuc[2]), sablondegerleri.altBilgiUzunluk.GenelToplamLength));
                            ustsatir = ustsatir.Replace("@Kdv1Toplam", soldanOkuSagaDayali(clsFormat.altFiyatCevir(sonuc[3]), sablondegerleri.altBilgiUzunluk.Kdv1ToplamLength));
                            ustsatir = ustsatir.Replace("@Kdv8Toplam", soldanOkuSagaDayali(clsFormat.altFiyatCevir(sonuc[4]), sablondegerleri.altBilgiUzunluk.Kdv8ToplamLength));
                            ustsatir = ustsatir.Replace("@Kdv18Toplam", soldanOkuSagaDayali(clsFormat.altFiyatCevir(sonuc[5]), sablondegerleri.altBilgiUzunluk.Kdv18ToplamLength));
                            ustsatir = ustsatir.Replace("@musteriIskToplam", soldanOkuSagaDayali(clsFormat.altFiyatCevir(sonuc[8]), sablondegerleri.altBilgiUzunluk.MusteriIskontoToplamLength));

                            // Each bulk discount label shows its rate from sonuc[13] to sonuc[15].
                            // The rate goes through clsFormat.sayiCevir with 2 decimals, then
                            // soldanOkuSagaDayali with width 5, inside the fixed "ISK.n (%" and ")
                            // " text.
                            ustsatir = ustsatir.Replace("@sipIsk1txt****", "ISK.1 (%" + soldanOkuSagaDayali(clsFormat.sayiCevir(sonuc[13], 2), 5) + ") ");
                            ustsatir = ustsatir.Replace("@sipIsk2txt****", "ISK.2 (%" + soldanOkuSagaDayali(clsFormat.sayiCevir(sonuc[14], 2), 5) + ") ");
                            ustsatir = ustsatir.Replace("@sipIsk3txt****", "ISK.3 (%" + soldanOkuSagaDayali(clsFormat.sayiCevir(sonuc[15], 2), 5) + ") ");
                            ustsatir = ustsatir.Replace("@kdv1Toplamtxt*", "KDV %1 TOPLAM :");
                            ustsatir = ustsatir.Replace("@kdv8Toplamtxt*", "KDV %8 TOPLAM :");
                            ustsatir = ustsatir.Replace("@kdv18Toplamtxt", "KDV %18 TOPLAM:");
                            ustsatir = ustsatir.Replace("@ky1**", "    1");
                            ustsatir = ustsatir.Replace("@ky8**", "    8");
                            ustsatir = ustsatir.Replace("@ky18*", "   18");
                            ustsatir = ustsatir.Replace("@iskOraniM", soldanOkuSagaDayali(stIsOrani, 2));
                            ustsatir = ustsatir.Replace("@araToplamtxt**", "ARA TOPLAM    :");
                            ustsatir = ustsatir.Replace("@genelToplamtxt", "GENEL TOPLAM  :");
                            ustsatir = ustsatir.Replace("@iskToplamtxt**", "SATIR ISKONTO :");
                            ustsatir = ustsatir.Replace("@isksuzToptxt**", "BRUT TOPLAM   :");
                            ustsatir = ustsatir.Replace("@musteriisktop*", "MUST. ISK. TOP:");
                            ustsatir = ustsatir.Replace("@sipIskToptxt**", "FAT. ALTI ISK :");
                            ustsatir = ustsatir.Replace("@toplam********", "TOPLAM        :");
                            ustsatir = ustsatir.Replace("@odemeTipitxt**", "ODEME TIPI    :");
                            ustsatir = ustsatir.Replace("@Bakiyetxt*****", "ONCEKI BAKIYE :");
                            ustsatir = ustsatir.Replace("@SonBakiyetxt**", "SON BAKIYE    :");
                            ustsatir = ustsatir.Replace("@Yalniz*", "YALNIZ:");
                            // "KOLI" becomes "AD/KL" on every header and footer line, on all
                            // pages; item rows get the same replacement later.
                            ustsatir = ustsatir.Replace("KOLI", "AD/KL");
                        }
                        else
                        {
                            // On earlier pages every total and total label becomes asterisks,
                            // which print as blanks, so no partial total appears before the last
                            // page.
                            ustsatir = ustsatir.Replace("@BrutToplam", "**********");
                            ustsatir = ustsatir.Replace("@SipIskToplam", "**********");
                            ustsatir = ustsatir.Replace("@SatirIskToplam", "**********");
                            // "@SipIsk1Toplam" goes before "@SipIsk1", which would otherwise leave
                            // its "Toplam" tail behind.
                            ustsatir = ustsatir.Replace("@SipIsk1Toplam", "**********");
                            ustsatir = ustsatir.Replace("@SipIsk2Toplam", "**********");
                            ustsatir = ustsatir.Replace("@SipIsk3Toplam", "**********");
                            ustsatir = ustsatir.Replace("@SipIsk1", "**********");
                            ustsatir = ustsatir.Replace("@SipIsk2", "**********");
                            ustsatir = ustsatir.Replace("@SipIsk3", "**********");
                            ustsatir = ustsatir.Replace("@AraToplam", "**********");
                            ustsatir = ustsatir.Replace("@KdvToplam", "**********");
                            ustsatir = ustsatir.Replace("@GenelToplam", "************");
                            ustsatir = ustsatir.Replace("@Kdv1Toplam", "***********");
                            ustsatir = ustsatir.Replace("@Kdv8Toplam", "**********");
                            ustsatir = ustsatir.Replace("@Kdv18Toplam", "************");
                            ustsatir = ustsatir.Replace("@musteriIskToplam", "**********");
                            ustsatir = ustsatir.Replace("@sipIskToptxt**", "***************");
                            ustsatir = ustsatir.Replace("@sipIsk1txt****", "***************");
                            ustsatir = ustsatir.Replace("@sipIsk2txt****", "***************");
                            ustsatir = ustsatir.Replace("@sipIsk3txt****", "***************");
                            ustsatir = ustsatir.Replace("@kdv1Toplamtxt*", "***************");
                            ustsatir = ustsatir.Replace("@kdv8Toplamtxt*", "***************");
                            ustsatir = ustsatir.Replace("@kdv18Toplamtxt", "***************");
                            ustsatir = ustsatir.Replace("@ky1**", "*****");
                            ustsatir = ustsatir.Replace("@ky8**", "*****");
                            ustsatir = ustsatir.Replace("@ky18*", "*****");
                            ustsatir = ustsatir.Replace("@iskOraniM", "**");
                            ustsatir = ustsatir.Replace("@araToplamtxt**", "***************");
                            ustsatir = ustsatir.Replace("@genelToplamtxt", "***************");
                            ustsatir = ustsatir.Replace("@iskToplamtxt**", "***************");
                            ustsatir = ustsatir.Replace("@isksuzToptxt**", "***************");
                            ustsatir = ustsatir.Replace("@musteriisktop*", "***************");
                            ustsatir = ustsatir.Replace("@Bakiyetxt*****", "***************");
                            ustsatir = ustsatir.Replace("@SonBakiyetxt**", "***************");
                            // On earlier pages "@Yalniz*" becomes "DEVREDEN :". It sits next to
                            // the running page total that @yaziileTutar received on those pages.
                            ustsatir = ustsatir.Replace("@Yalniz*", "DEVREDEN :");
                            ustsatir = ustsatir.Replace("KOLI", "AD/KL");
                        }
                        // The line goes through soldanOkuSolaDayali at maxStun while asterisks
                        // still count as characters. Only then do asterisks become spaces and
                        // turkcelestir run, so filler spaces are part of the column layout.
                        ustsatir = soldanOkuSolaDayali(ustsatir, maxStun);
                        ustsatir = ustsatir.Replace("*", " ");
                        ustsatir = turkcelestir(ustsatir);
                        dosyaYazici.WriteLine(ustsatir);
                        // A template line that starts with @Dinamik marks where the item rows go.
                        if (satir.StartsWith("@Dinamik"))
                        {
                            if (satir.Trim() != "")
                            {
                                int fatStokSayisi = 0;
                                int dongu = 0;
                                string line = "";
                                string lineTrans = "";
                                string dinamik = "";

                                // The row count and every row array are rebuilt on each page that
                                // reaches a marker, and the whole detail set is read again. The
                                // query must return no more rows than fatStokSayisi. An extra row
                                // indexes past the arrays, and the catch leaves the later entries
                                // at their defaults.
                                fatStokSayisi = evrakKacHane(evrakSeri, evrakSira, alisSatisTipi, evrakTipiDetayTablosu, normalIade, tabloAdi, stoklarBirlessinmi);

                                string[] stSatirStokKodlari = new string[fatStokSayisi];
                                string[] stSatirStokAdlari = new string[fatStokSayisi];
                                double[] stSatirMiktarlari = new double[fatStokSayisi];
                                double[] stSatirMiktarlari2 = new double[fatStokSayisi];
                                double[] stSatirBirimFiyatlar = new double[fatStokSayisi];
                                double[] stSatirKdvliTutarlar = new double[fatStokSayisi];
                                double[] stSatirKdvliFiyatlar = new double[fatStokSayisi];
                                double[] stSatirNetFiyatlar1 = new double[fatStokSayisi];
                                double[] stSatirNetFiyatlar2 = new double[fatStokSayisi];
                                double[] stSatirNetFiyatlar3 = new double[fatStokSayisi];
                                double[] stSatirKdvOranlari = new double[fatStokSayisi];
                                double[] stSatirAraToplamlar = new double[fatStokSayisi];
                                double[] stSatirIskontoluFiyatlar = new double[fatStokSayisi];
                                double[] stSatirIskontoluTutarlar = new double[fatStokSayisi];
                                double[] stSatirIskantoluAraToplamlar = new double[fatStokSayisi];
                                double[] stSatirKdvliSatirTutarlar = new double[fatStokSayisi];
                                string[] stSatirBirimKod = new string[fatStokSayisi];
                                string[] stSatirBirimTipi = new string[fatStokSayisi];
                                string[] stSatirBirimKod2 = new string[fatStokSayisi];
                                double[] stSatirIsk1Tutar = new double[fatStokSayisi];
                                double[] stSatirIsk2Tutar = new double[fatStokSayisi];
                                double[] stSatirIsk3Tutar = new double[fatStokSayisi];
                                double[] stSatirIsk4Tutar = new double[fatStokSayisi];
                                double[] stSatirIskMTutar = new double[fatStokSayisi];
                                double[] stSatirIskontoToplami = new double[fatStokSayisi];
                                double[] stSatirIsk1 = new double[fatStokSayisi];
                                double[] stSatirIsk2 = new double[fatStokSayisi];
                                double[] stSatirIsk3 = new double[fatStokSayisi];
                                double[] stSatirIsk4 = new double[fatStokSayisi];
                                double[] stSatirIskM = new double[fatStokSayisi];
                                string[] stSatirAciklama = new string[fatStokSayisi];
                                string[] stSatirOzelKod1 = new string[fatStokSayisi];

                                //satirlar dizilere aktariliyor
                                dongu = maxSatir;
                                SqlCeConnection BaglantiSatir = new SqlCeConnection(frmGiris.ceConnStringSirket);
                                try
                                {
                                    BaglantiSatir.Open();
                                    String Sorgu = "";

                                    if (tabloMasterAdi != "DATMASTER")
                                    {
                                        // For other master tables the stock is matched on both
                                        // code and depot. SATIRNETFIYAT is ARATOPLAM divided by
                                        // MIKTAR, the per-unit net amount that the bulk discounts
                                        // are applied to below.
                                        Sorgu = "SELECT SH.STOKKODU,S.STOKADI,S.OZELKOD1,SH.MIKTAR,SH.MIKTAR2,SH.FIYAT,SH.BIRIMFIYAT,(SH.MIKTAR*SH.FIYAT)AS TUTAR,(SH.MIKTAR*SH.BIRIMFIYAT) AS ISKONTOSUZTUTAR,SH.ISKONTOSUZARATOPLAM,SH.BIRIMKODU,SH.BIRIMTIPI,SH.ISKONTO1,SH.ISKONTO2,SH.ISKONTO3,SH.ISKONTO4,SH.ISKONTOM,SH.ISKONTO1TUTAR,SH.ISKONTO2TUTAR,SH.ISKONTO3TUTAR,SH.ISKONTO4TUTAR,SH.ISKONTOMTUTAR,SH.ISKONTOTOPLAMI,SH.KDVORANI,SH.ARATOPLAM,SH.ACIKLAMA,(SH.ARATOPLAM/SH.MIKTAR) AS SATIRNETFIYAT,SH.BIRIMKODU2,SH.KDVORANI FROM "
                                                + tabloAdi + " SH, ARACSTOK S WHERE S.STOKKODU=SH.STOKKODU AND S.DEPOKODU=SH.DEPOKODU AND SH.EVRAKSERI=@evrakSeri AND SH.EVRAKSIRA=@evrakSira AND SH.TIPI=@tipi ORDER BY SH.SIRANO";
                                    }
                                    else
                                    {
                                        // Depot transfers read DATDETAY directly rather than
                                        // tabloAdi, and fill missing columns so the reader code
                                        // stays shared. MIKTAR doubles as MIKTAR2, BIRIMKODU as
                                        // BIRIMKODU2, and BIRIMTIPI and ACIKLAMA are empty. The
                                        // stock row is matched on the source depot, or on the
                                        // target depot when the source is empty.
                                        Sorgu = "SELECT SH.STOKKODU,S.STOKADI,S.OZELKOD1,SH.MIKTAR,SH.MIKTAR AS MIKTAR2,SH.FIYAT,SH.BIRIMFIYAT,(SH.MIKTAR*SH.FIYAT)AS TUTAR,(SH.MIKTAR*SH.BIRIMFIYAT) AS ISKONTOSUZTUTAR,SH.ISKONTOSUZARATOPLAM,SH.BIRIMKODU,'' AS BIRIMTIPI,SH.ISKONTO1,SH.ISKONTO2,SH.ISKONTO3,SH.ISKONTO4,SH.ISKONTOM,SH.ISKONTO1TUTAR,SH.ISKONTO2TUTAR,SH.ISKONTO3TUTAR,SH.ISKONTO4TUTAR,SH.ISKONTOMTUTAR,SH.ISKONTOTOPLAMI,SH.KDVORANI,SH.ARATOPLAM,'' AS ACIKLAMA,(SH.ARATOPLAM/SH.MIKTAR) AS SATIRNETFIYAT,SH.BIRIMKODU AS BIRIMKODU2,SH.KDVORANI FROM DATDETAY SH, ARACSTOK S WHERE S.STOKKODU=SH.STOKKODU AND (S.DEPOKODU=SH.KAYNAKDEPO OR (SH.KAYNAKDEPO='' AND S.DEPOKODU=SH.HEDEFDEPO)) AND SH.EVRAKSERI=@evrakSeri AND SH.EVRAKSIRA=@evrakSira AND SH.TIPI='SATIS' ORDER BY SH.SIRANO";
                                    }
                                    SqlCeCommand Komut2 = new SqlCeCommand(Sorgu, BaglantiSatir);
                                    Komut2.Parameters.AddWithValue("@evrakSeri", evrakSeri ?? "");
                                    Komut2.Parameters.AddWithValue("@evrakSira", evrakSira ?? "");
                                    if (tabloMasterAdi != "DATMASTER")
                                    {
                                        Komut2.Parameters.AddWithValue("@tipi", alisSatisTipi ?? "");
                                    }
                                    SqlCeDataReader Okuyucu2 = Komut2.ExecuteReader();
                                    int sayici = 0;
                                    double satirnetfiyat = 0;
                                    double brmKndCrp = 0;
                                    double a1 = 0;
                                    double a2 = 0;
                                    double a3 = 0;
                                    // Rows are stored in SIRANO order, so array index n matches
                                    // the n-th printed row and the same TOP ordering used for the
                                    // page totals.
                                    while (Okuyucu2.Read())
                                    {
                                        stSatirStokKodlari[sayici] = Okuyucu2["STOKKODU"].ToString();
                                        stSatirStokAdlari[sayici] = turkcelestir(Okuyucu2["STOKADI"].ToString());
                                        // Quantity first goes through sayiCevir with
                                        // frmGiris.miktarVirgulSonrasi and is then rounded to that
                                        // many decimals. Prices below are rounded to
                                        // frmGiris.fiyatVirgulSonrasi instead.
                                        stSatirMiktarlari[sayici] = Math.Round(double.Parse(sayiCevir(Okuyucu2["MIKTAR"].ToString(), frmGiris.miktarVirgulSonrasi)), frmGiris.miktarVirgulSonrasi);
                                        stSatirMiktarlari2[sayici] = float.Parse(Okuyucu2["MIKTAR2"].ToString());
                                        stSatirBirimFiyatlar[sayici] = Math.Round(double.Parse(Okuyucu2["BIRIMFIYAT"].ToString()), frmGiris.fiyatVirgulSonrasi);
                                        stSatirIskontoluFiyatlar[sayici] = Math.Round(double.Parse(Okuyucu2["FIYAT"].ToString()), frmGiris.fiyatVirgulSonrasi);
                                        stSatirKdvOranlari[sayici] = Math.Round(double.Parse(Okuyucu2["KDVORANI"].ToString()), frmGiris.fiyatVirgulSonrasi);
                                        // The KDV-inclusive unit price is FIYAT times one plus the
                                        // rate over 100. Example: 100 at rate 18 gives 118.
                                        stSatirKdvliFiyatlar[sayici] = Math.Round(double.Parse(Okuyucu2["FIYAT"].ToString()) * (1 + (double.Parse(Okuyucu2["KDVORANI"].ToString()) / 100)), frmGiris.fiyatVirgulSonrasi);
                                        // The three bulk discounts compound. Example:
                                        // SATIRNETFIYAT 50 with rates 10, 5 and 0 gives 50 × 0.9 ×
                                        // 0.95 × 1 = 42.75, rounded to the price decimals.
                                        satirnetfiyat = Math.Round(double.Parse(Okuyucu2["SATIRNETFIYAT"].ToString()) * (1 - (double.Parse(stSatirTopluIsk1) / 100)) * (1 - (double.Parse(stSatirTopluIsk2) / 100)) * (1 - (double.Parse(stSatirTopluIsk3) / 100)), frmGiris.fiyatVirgulSonrasi);
                                        // Each of the three net prices scales the discounted price
                                        // by the row unit's multiplier and divides by that stock's
                                        // multiplier for unit 1, 2 or 3. Example: 42.75 with
                                        // multiplier 12 and unit multipliers 1, 12 and 144 gives
                                        // 513, 42.75 and 3.5625.
                                        brmKndCrp = BirimKendiCarpani(Okuyucu2["STOKKODU"].ToString(), Okuyucu2["BIRIMKODU"].ToString());
                                        a1 = anaBirimCarpani(Okuyucu2["STOKKODU"].ToString(), "1");
                                        a2 = anaBirimCarpani(Okuyucu2["STOKKODU"].ToString(), "2");
                                        a3 = anaBirimCarpani(Okuyucu2["STOKKODU"].ToString(), "3");
                                        stSatirNetFiyatlar1[sayici] = satirnetfiyat * brmKndCrp / a1;
                                        stSatirNetFiyatlar2[sayici] = satirnetfiyat * brmKndCrp / a2;
                                        stSatirNetFiyatlar3[sayici] = satirnetfiyat * brmKndCrp / a3;
                                        stSatirIskontoluTutarlar[sayici] = Math.Round(double.Parse(Okuyucu2["ARATOPLAM"].ToString()), frmGiris.fiyatVirgulSonrasi);
                                        // stSatirKdvliTutarlar holds ISKONTOSUZTUTAR, i.e.
                                        // MIKTAR×BIRIMFIYAT before discounts, and that is what
                                        // @IskontosuzTutar prints.
                                        stSatirKdvliTutarlar[sayici] = Math.Round(double.Parse(Okuyucu2["ISKONTOSUZTUTAR"].ToString()), frmGiris.fiyatVirgulSonrasi);
                                        stSatirIskantoluAraToplamlar[sayici] = Math.Round(double.Parse(Okuyucu2["ISKONTOSUZARATOPLAM"].ToString()), frmGiris.fiyatVirgulSonrasi);
                                        stSatirBirimKod[sayici] = Okuyucu2["BIRIMKODU"].ToString();
                                        stSatirBirimTipi[sayici] = Okuyucu2["BIRIMTIPI"].ToString();
                                        stSatirBirimKod2[sayici] = Okuyucu2["BIRIMKODU2"].ToString();
                                        stSatirIsk1Tutar[sayici] = double.Parse(Okuyucu2["ISKONTO1TUTAR"].ToString());
                                        stSatirIsk2Tutar[sayici] = double.Parse(Okuyucu2["ISKONTO2TUTAR"].ToString());
                                        stSatirIsk3Tutar[sayici] = double.Parse(Okuyucu2["ISKONTO3TUTAR"].ToString());
                                        stSatirIsk4Tutar[sayici] = double.Parse(Okuyucu2["ISKONTO4TUTAR"].ToString());
                                        stSatirIskMTutar[sayici] = double.Parse(Okuyucu2["ISKONTOMTUTAR"].ToString());
                                        stSatirIskontoToplami[sayici] = double.Parse(Okuyucu2["ISKONTOTOPLAMI"].ToString());

                                        stSatirIsk1[sayici] = double.Parse(Okuyucu2["ISKONTO1"].ToString());
                                        stSatirIsk2[sayici] = double.Parse(Okuyucu2["ISKONTO2"].ToString());
                                        stSatirIsk3[sayici] = double.Parse(Okuyucu2["ISKONTO3"].ToString());
                                        stSatirIsk4[sayici] = double.Parse(Okuyucu2["ISKONTO4"].ToString());
                                        stSatirIskM[sayici] = double.Parse(Okuyucu2["ISKONTOM"].ToString());
                                        // The KDV rate is stored a second time without rounding,
                                        // and this later value is the one @urunKdvOrani prints.
                                        stSatirKdvOranlari[sayici] = double.Parse(Okuyucu2["KDVORANI"].ToString());
                                        stSatirAraToplamlar[sayici] = double.Parse(Okuyucu2["ARATOPLAM"].ToString());
                                        // The KDV-inclusive row total is ARATOPLAM times one plus
                                        // the rate over 100. Example: 200 at rate 8 gives 216.
                                        stSatirKdvliSatirTutarlar[sayici] = Math.Round(double.Parse(Okuyucu2["ARATOPLAM"].ToString()) * (1 + (double.Parse(Okuyucu2["KDVORANI"].ToString()) / 100)), frmGiris.fiyatVirgulSonrasi);

                                        string satirAciklama = Okuyucu2["ACIKLAMA"].ToString().Trim();
                                        stSatirAciklama[sayici] = satirAciklama;
                                        stSatirOzelKod1[sayici] = Okuyucu2["OZELKOD1"].ToString();

                                        sayici++;
                                    }
                                    Okuyucu2.Close();
                                    BaglantiSatir.Close();

                                }
                                catch
                                {
                                    BaglantiSatir.Close();
                                }
                                // The template is reopened to find the row layout. The line right
                                // after a line starting with @Dinamik becomes lineTrans. Up to
                                // maxSatir reads are done, and each marker also consumes its
                                // layout line. If the marker appears more than once, the last one
                                // sets both lineTrans and irsaliyeCarpan.
                                if (File.Exists(stDosyaYoluTam))
                                {
                                    TextReader dinamikfile = new StreamReader(stSablonYoluTam);
                                    for (int f = 0; f < dongu; f++)
                                    {
                                        line = dinamikfile.ReadLine();
                                        if (line != null)
                                        {
                                            if (line.StartsWith("@Dinamik"))
                                            {
                                                // "@Dinamik2" also starts with "@Dinamik", so the
                                                // longer marker has to be tested explicitly to pick
                                                // the two-line layout.
                                                irsaliyeCarpan = line.StartsWith("@Dinamik2") ? 2 : 1;
                                                lineTrans = dinamikfile.ReadLine();
                                            }
                                        }
                                    }
                                    dinamikfile.Close();
                                    dinamikfile = null;

                                    // Every page gets exactly evrakKaydiSatirSayisi rows. Real
                                    // rows are printed while hangiSatir is below maxKarakter, and
                                    // blank rows fill the rest. Example: 25 items at 10 per page
                                    // give rows 0–9, then 10–19, then 20–24 followed by five blank
                                    // rows.
                                    for (int l = 0; l < evrakKaydiSatirSayisi; l++)
                                    {
                                        //tamamlama icin yapilan dongu
                                        if (hangiSatir < maxKarakter)
                                        {
                                            //tamamlama yok
                                            dinamik = lineTrans;
                                            // Each placeholder in the layout line is replaced with
                                            // the current row's value. Left-aligned text fields go
                                            // through soldanOkuSolaDayali and right-aligned
                                            // numbers through soldanOkuSagaDayali, at the
                                            // dinamikUzunluk widths. Shorter markers come before
                                            // longer ones that do not contain them, e.g. "@Miktar"
                                            // before "@2Miktar".
                                            dinamik = dinamik.Replace("@StokKodu", soldanOkuSolaDayali(stSatirStokKodlari[hangiSatir], sablondegerleri.dinamikUzunluk.StokKoduLength));
                                            dinamik = dinamik.Replace("@StokAdi", soldanOkuSolaDayali(stSatirStokAdlari[hangiSatir], sablondegerleri.dinamikUzunluk.StokAdiLength));
                                            dinamik = dinamik.Replace("@Miktar", soldanOkuSagaDayali(clsFormat.miktarCevir(stSatirMiktarlari[hangiSatir]), sablondegerleri.dinamikUzunluk.MiktarLength));
                                            dinamik = dinamik.Replace("@2Miktar", soldanOkuSagaDayali(stSatirMiktarlari2[hangiSatir].ToString(), sablondegerleri.dinamikUzunluk.Miktar2Length));
                                            dinamik = dinamik.Replace("@Fiyat", soldanOkuSagaDayali(clsFormat.fiyatCevir(stSatirIskontoluFiyatlar[hangiSatir]), sablondegerleri.dinamikUzunluk.FiyatLength));
                                            dinamik = dinamik.Replace("@KdvliFiyat", soldanOkuSagaDayali(clsFormat.fiyatCevir(stSatirKdvliFiyatlar[hangiSatir]), sablondegerleri.dinamikUzunluk.FiyatLength));
                                            dinamik = dinamik.Replace("@1NetFiyat", soldanOkuSagaDayali(clsFormat.fiyatCevir(stSatirNetFiyatlar1[hangiSatir]), sablondegerleri.dinamikUzunluk.NetFiyat1Length));
                                            dinamik = dinamik.Replace("@2NetFiyat", soldanOkuSagaDayali(clsFormat.fiyatCevir(stSatirNetFiyatlar2[hangiSatir]), sablondegerleri.dinamikUzunluk.NetFiyat2Length));
                                            dinamik = dinamik.Replace("@3NetFiyat", soldanOkuSagaDayali(clsFormat.fiyatCevir(stSatirNetFiyatlar3[hangiSatir]), sablondegerleri.dinamikUzunluk.NetFiyat3Length));
                                            dinamik = dinamik.Replace("@birimFiyat", soldanOkuSagaDayali(clsFormat.fiyatCevir(stSatirBirimFiyatlar[hangiSatir]), sablondegerleri.dinamikUzunluk.BirimFiyatLength));
                                            dinamik = dinamik.Replace("@IskontosuzTutar", soldanOkuSagaDayali(clsFormat.fiyatCevir(stSatirKdvliTutarlar[hangiSatir]), sablondegerleri.dinamikUzunluk.IskontosuzSatirTutarLength));
                                            dinamik = dinamik.Replace("@IskontosuzAraToplam", soldanOkuSagaDayali(clsFormat.fiyatCevir(stSatirIskantoluAraToplamlar[hangiSatir]), sablondegerleri.dinamikUzunluk.IskontosuzAraToplamLength));
                                            dinamik = dinamik.Replace("@SatirTutar", soldanOkuSagaDayali(clsFormat.fiyatCevir(stSatirAraToplamlar[hangiSatir]), sablondegerleri.dinamikUzunluk.SatirTutarLength));
                                            dinamik = dinamik.Replace("@KdvliSatirTutar", soldanOkuSagaDayali(clsFormat.fiyatCevir(stSatirKdvliSatirTutarlar[hangiSatir]), sablondegerleri.dinamikUzunluk.SatirTutarLength));
                                            // Labeled markers followed by a space become visible
                                            // labels, e.g. "@Kdv " becomes "Kdv: %". Bare markers
                                            // without the space are removed only after the row has
                                            // been padded.
                                            dinamik = dinamik.Replace("@Kdv ", "Kdv: %");
                                            dinamik = dinamik.Replace("@Isk1 ", "Isk1: %");
                                            dinamik = dinamik.Replace("@Isk2 ", "Isk2: %");
                                            dinamik = dinamik.Replace("@BirimAdi", soldanOkuSolaDayali(stSatirBirimKod[hangiSatir], sablondegerleri.dinamikUzunluk.BirimAdiLength));
                                            dinamik = dinamik.Replace("@2BirimAdi", soldanOkuSolaDayali(stSatirBirimTipi[hangiSatir], sablondegerleri.dinamikUzunluk.BirimAdi2Length));
                                            dinamik = dinamik.Replace("@2BirimKodu", soldanOkuSolaDayali(stSatirBirimKod2[hangiSatir], sablondegerleri.dinamikUzunluk.BirimKodu2Length));
                                            // A discount rate whose text is exactly "0" is printed
                                            // as a run of spaces. Any other rate is printed with
                                            // the double's default ToString, right-aligned at its
                                            // width.
                                            dinamik = dinamik.Replace("@isk1Tutar", soldanOkuSagaDayali(stSatirIsk1[hangiSatir].ToString() == "0" ? "           " : stSatirIsk1[hangiSatir].ToString(), sablondegerleri.dinamikUzunluk.isk1TutarLength));
                                            dinamik = dinamik.Replace("@isk2Tutar", soldanOkuSagaDayali(stSatirIsk2[hangiSatir].ToString() == "0" ? "           " : stSatirIsk2[hangiSatir].ToString(), sablondegerleri.dinamikUzunluk.isk2TutarLength));
                                            dinamik = dinamik.Replace("@isk3Tutar", soldanOkuSagaDayali(stSatirIsk3[hangiSatir].ToString() == "0" ? "           " : stSatirIsk3[hangiSatir].ToString(), sablondegerleri.dinamikUzunluk.isk3TutarLength));
                                            dinamik = dinamik.Replace("@isk4Tutar", soldanOkuSagaDayali(stSatirIsk4[hangiSatir].ToString() == "0" ? "           " : stSatirIsk4[hangiSatir].ToString(), sablondegerleri.dinamikUzunluk.isk4TutarLength));
                                            dinamik = dinamik.Replace("@iskM", soldanOkuSagaDayali(stSatirIskM[hangiSatir].ToString() == "0" ? "           " : stSatirIskM[hangiSatir].ToString(), sablondegerleri.dinamikUzunluk.iskMLength));
                                            // Discount amounts, unlike the rates, always go
                                            // through sayiCevir with 2 decimals; the KDV rate uses
                                            // 0 decimals.
                                            dinamik = dinamik.Replace("@iskonto1Tutar", soldanOkuSagaDayali(sayiCevir(stSatirIsk1Tutar[hangiSatir].ToString(), 2), sablondegerleri.dinamikUzunluk.iskonto1TutarLength));
                                            dinamik = dinamik.Replace("@iskonto2Tutar", soldanOkuSagaDayali(sayiCevir(stSatirIsk2Tutar[hangiSatir].ToString(), 2), sablondegerleri.dinamikUzunluk.iskonto2TutarLength));
                                            dinamik = dinamik.Replace("@iskonto3Tutar", soldanOkuSagaDayali(sayiCevir(stSatirIsk3Tutar[hangiSatir].ToString(), 2), sablondegerleri.dinamikUzunluk.iskonto3TutarLength));
                                            dinamik = dinamik.Replace("@iskonto4Tutar", soldanOkuSagaDayali(sayiCevir(stSatirIsk4Tutar[hangiSatir].ToString(), 2), sablondegerleri.dinamikUzunluk.iskonto4TutarLength));
                                            dinamik = dinamik.Replace("@iskontoMTutar", soldanOkuSagaDayali(sayiCevir(stSatirIskMTutar[hangiSatir].ToString(), 2), sablondegerleri.dinamikUzunluk.iskontoMTutarLength));
                                            dinamik = dinamik.Replace("@iskontoToplami", soldanOkuSagaDayali(sayiCevir(stSatirIskontoToplami[hangiSatir].ToString(), 2), sablondegerleri.dinamikUzunluk.iskontoToplamiLength));
                                            dinamik = dinamik.Replace("@urunKdvOrani", soldanOkuSagaDayali(sayiCevir(stSatirKdvOranlari[hangiSatir].ToString(), 0), sablondegerleri.dinamikUzunluk.urunKdvOraniLength));
                                            dinamik = dinamik.Replace("@satirAciklama", soldanOkuSolaDayali(stSatirAciklama[hangiSatir], sablondegerleri.dinamikUzunluk.satirAciklamaLength));
                                            dinamik = dinamik.Replace("@stokOzelKod1", soldanOkuSolaDayali(stSatirOzelKod1[hangiSatir], sablondegerleri.dinamikUzunluk.stokOzelKod1));

                                            // The row is padded with asterisks and passed to
                                            // soldanOkuSolaDayali at maxStun times irsaliyeCarpan
                                            // before asterisks become spaces. For the two-line
                                            // layout the result must be at least twice maxStun
                                            // long.
                                            string Bosluk = "**************************************************************************************************************";
                                            dinamik = soldanOkuSolaDayali(dinamik + Bosluk, maxStun * irsaliyeCarpan);
                                            dinamik = dinamik.Replace("*", " ");
                                            dinamik = dinamik.Replace("@Kdv", "");
                                            dinamik = dinamik.Replace("@Isk1", "");
                                            dinamik = dinamik.Replace("@Isk2", "");
                                            dinamik = dinamik.Replace("KOLI", "AD/KL");
                                            // In the two-line layout the first maxStun characters
                                            // form the first printed line and the next maxStun the
                                            // second. Example: maxStun 48 gives characters 0–47
                                            // and 48–95. In both layouts one data row advances
                                            // hangiSatir by exactly one.
                                            if (irsaliyeCarpan == 2)
                                            {
                                                dosyaYazici.WriteLine(dinamik.Substring(0, maxStun));
                                                dosyaYazici.WriteLine(dinamik.Substring(maxStun, maxStun));
                                                hangiSatir = hangiSatir + 1;
                                            }
                                            else
                                            {
                                                dosyaYazici.WriteLine(dinamik);
                                                hangiSatir = hangiSatir + 1;
                                            }
                                        }
                                        else
                                        {
                                            //bir defaya mahsus tamamlama yapiliyor
                                            if (l < evrakKaydiSatirSayisi)
                                            {
                                                if (irsaliyeCarpan == 2)
                                                {
                                                    // Blank filler rows are cut from a fixed space
                                                    // literal. maxStun must not exceed that literal's
                                                    // length, or Substring throws. The two-line layout
                                                    // writes two blank lines, so the page height matches
                                                    // that of real rows.
                                                    dosyaYazici.WriteLine("                                                                                                                                                             ".Substring(0, maxStun));
                                                    dosyaYazici.WriteLine("                                                                                                                                                             ".Substring(0, maxStun));
                                                    hangiSatir = hangiSatir + 1;
                                                }
                                                else
                                                {
                                                    dosyaYazici.WriteLine("                                                                                                                                                             ".Substring(0, maxStun));
                                                    hangiSatir = hangiSatir + 1;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // The writer is closed before any printing routine is called, so the routines get
                // a complete file at stDosyaYoluTam.
                dosyaYazici.Close();
                dosyaYazici = null;
                // Once the template existed and the file was written, the method reports true
                // unless the route "4" print below fails.
                evrakYazdirmaDurum = true;

                // Route "0" chooses by PlasiyerBilgileri.yazici1. The ARGOX3230B and ZEBRAMZ320
                // routines also receive the collected and remaining collection totals; any other
                // printer type goes to direkYazdir0. The outcome of this route does not change the
                // return value.
                if (yazdirmaTipi == "0")
                {
                    if (PlasiyerBilgileri.yazici1 == PlasiyerBilgileri.yaziciTipleri.ARGOX3230B)
                    {
                        YazdirArgox3230B(stDosyaYoluTam, comPort, maxStun, evrakSeri, evrakSira, yapilanTahsilatToplami, kalanTahsilatToplami);
                    }
                    else if (PlasiyerBilgileri.yazici1 == PlasiyerBilgileri.yaziciTipleri.ZEBRAMZ320)
                    {
                        YazdirZebraMZ320(stDosyaYoluTam, comPort, maxStun, evrakSeri, evrakSira, yapilanTahsilatToplami, kalanTahsilatToplami);
                    }
                    else
                    {
                        direkYazdir0(comPort, stDosyaYoluTam, maxStun);
                    }
                }
                else if (yazdirmaTipi == "1")
                {
                    direkYazdir1(comPort, stDosyaYoluTam, maxStun);
                }
                else if (yazdirmaTipi == "2")
                {
                    // Route "2" passes an extra 65 to direkYazdir2. The final else sends any other
                    // yazdirmaTipi value to direkYazdir2 without that argument.
                    direkYazdir2(comPort, stDosyaYoluTam, maxStun, 65);
                }
                else if (yazdirmaTipi == "3")
                {
                    YazdirCasio(stDosyaYoluTam, comPort);
                }
                else if (yazdirmaTipi == "4")
                {
                    // YazdirPidion1300 is the only routine whose result is checked. A false result
                    // shows a message and makes the method return false, though the output file
                    // stays on disk.
                    if (!YazdirPidion1300(stDosyaYoluTam, evrakSeri, evrakSira, yapilanTahsilatToplami, kalanTahsilatToplami))
                    {
                        evrakYazdirmaDurum = false;
                        MessageBox.Show("Evrak Yazdırılamadı");
                    }
                }
                else
                {
                    direkYazdir2(comPort, stDosyaYoluTam, maxStun);
                }
            }
            else
            {
                // No output file is written when the template is missing, but the Sablonlar and
                // Evraklar folders created above remain.
                MessageBox.Show("Şablon Bulunamadı!!!", "...:::Uyarı:::...");
                evrakYazdirmaDurum = false;
            }
            return evrakYazdirmaDurum;
        }

    }
}
