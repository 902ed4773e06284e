/*
 * Loads print-template layout limits, prints the current document and marks it printed, and saves
 * its detail rows and master row to the local SQL Server Compact company database. The layout
 * fields that sablonBilgisiYukle sets are passed to clsYazdir.evrakOlustur by the print handler,
 * so a template must be loaded before printing. evrakDetayKaydet writes detail rows and
 * evrakMasterKaydet writes the header. Every write to the company database goes through
 * sirketKomutCalistir, which binds positional @p parameters on a fresh connection. After the
 * master row is saved, imzaAtacakmi decides whether the form moves on to signing or enables
 * printing.
 */
using System;
using System.Web.Services;
using Microsoft.WindowsCE.Forms;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace TorbeLix
{
    public partial class frmUrunEkle : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reads the SABLONMASTER row whose SABLONADI equals the given name, matching a null name
        /// as an empty string, and parses six layout limits into the form fields used when
        /// printing. If no row matches, the fields keep their previous values. Any exception, such
        /// as a non-integer column, is caught and the connection is closed. In that case fields
        /// assigned before the failing column keep their new values and the later ones stay
        /// unchanged.
        /// </summary>
        private void sablonBilgisiYukle(string sablonAdi)
        {
            SqlCeConnection ceConnCari = new SqlCeConnection(frmGiris.ceConnStringNorvelia);
            try
            {
                ceConnCari.Open();
                string sqlCariGet = "SELECT * FROM SABLONMASTER WHERE SABLONADI=@sablonAdi";
                SqlCeCommand cmd = new SqlCeCommand(sqlCariGet, ceConnCari);
                cmd.Parameters.AddWithValue("@sablonAdi", sablonAdi ?? "");
                SqlCeDataReader reader = cmd.ExecuteReader();

                if (reader.Read())
                {
                    // Each value goes through ToString before int.Parse. A DBNull column therefore
                    // becomes an empty string, which throws and lands in the catch below.
                    maxSatir = int.Parse(reader["MAXSATIR"].ToString());
                    maxStun = int.Parse(reader["MAXSTUN"].ToString());
                    maxKacKalem = int.Parse(reader["MAXKALEM"].ToString());
                    uzunKarakterSayisi = int.Parse(reader["ENUZUN"].ToString());
                    kisaKarakterSayisi = int.Parse(reader["ENKISA"].ToString());
                    ilkSayfaBoslugu = int.Parse(reader["ILKSAYFABOSLUGU"].ToString());
                }
                ceConnCari.Close();
            }
            catch
            {
                ceConnCari.Close();
            }
        }

        /// <summary>
        /// Prints the current document with the selected template and sets its master row's
        /// YAZDIRILDIMI flag. For invoices and orders with online sending enabled, it also sends
        /// the document right away. The sender button stays disabled while this runs, so a second
        /// tap cannot start a second print.
        /// </summary>
        private void btnEvrakYazdir_Click_1(object sender, EventArgs e)
        {
            // Always false here; it is passed through to evrakOlustur unchanged.
            bool deneme = false;

            clsYazdir clsYazdir = new clsYazdir();

            // An empty template name means no layout was chosen. The user is prompted instead, and
            // nothing is printed or updated.
            if (cmbSablon.Text != "")
            {
                ((Button)sender).Enabled = false;

                float toplamOdenenNakitTutar = yapilanTahsilatToplami();
                // This is the balance still owed after collections taken on this document. For
                // example, a grand total of 150 with 40 already collected gives 110, which is
                // passed to the printer. float.Parse uses the current culture, so the text box
                // must hold a number in that format.
                float toplamAlacak = float.Parse(txtGenelToplam.Text) - toplamOdenenNakitTutar;

                faturaKacKalemGruplu = clsEvrakTek.evrakKalemSayisiGruplu(tabloDetay, evrakSeri, evrakSira, evrakTipi, alisSatisTipi, normalIade); //faturanin kac kalem oldugunu almak icin
                // The layout limits come from the fields filled by sablonBilgisiYukle. evrakTipi
                // is passed twice: once as the document type and again as the final argument.
                clsYazdir.evrakOlustur(maxSatir, maxStun, maxKacKalem, uzunKarakterSayisi, kisaKarakterSayisi, evrakSeri, evrakSira, alisSatisTipi, evrakTipi, normalIade, musteriKodu, tabloDetay, cmbSablon.Text, ilkSayfaBoslugu, tabloMaster, yaziciPort1, deneme, faturaKacKalemGruplu, frmGiris.yazdirmaTipi, toplamOdenenNakitTutar, toplamAlacak, evrakTipi);

                // The table name is concatenated into the SQL. The row is matched on EVRAKSERI,
                // EVRAKSIRA, EVRAKTIPI, NORMALIADE and TIPI, and TIPI is compared with the form's
                // alisSatisTipi field.
                sirketKomutCalistir("UPDATE " + tabloMaster + " SET YAZDIRILDIMI=1 WHERE EVRAKSERI=@p0 AND EVRAKSIRA=@p1 AND EVRAKTIPI=@p2 AND TIPI=@p3 AND NORMALIADE=@p4",
                                    evrakSeri, evrakSira, evrakTipi, alisSatisTipi, normalIade);


                // Invoices and orders each have their own online flag. When the flag is set, the
                // connection checkbox is ticked and the send handler runs synchronously, with the
                // close button disabled until it returns. Other document types are only printed.
                if ((evrakTipi == "FATURA"))
                {
                    btnEvrakKapat.Enabled = false;

                    if ((PlasiyerBilgileri.faturaOnline == true))
                    {
                        chkBaglantiDurumu.Checked = true;
                        btnEvrakGonder_Click(sender, e);
                    }

                    btnEvrakKapat.Enabled = true;
                }
                else if ((evrakTipi == "SIPARIS"))
                {
                    btnEvrakKapat.Enabled = false;

                    if ((PlasiyerBilgileri.siparisOnline == true))
                    {
                        chkBaglantiDurumu.Checked = true;
                        btnEvrakGonder_Click(sender, e);
                    }

                    btnEvrakKapat.Enabled = true;
                }

                ((Button)sender).Enabled = true;
            }
            else
            {
                MessageBox.Show("Sablon Seciniz.");
                cmbSablon.Focus();
            }
        }

        private void evrakDetayKaydet(string tabloDetay, string satirTipi, string evrakSeri, string evrakSira,
                                             string stokKodu, string musteriKodu, DateTime tarih, DateTime teslimTarihi,
                                             DateTime odemeTarihi, double miktar, double fiyat, double birimFiyat,
                                             string birimKodu, double iskonto1, double iskonto2, double iskonto3,
                                             float iskonto4, float iskontoM, string depoKodu, string hedefDepo,
                                             string plasiyerKodu, int siraNo, string tipi, string girisCikisTipi,
                                             double iadeFiyat, double kdvOrani, double araToplam, double kdvToplami,
                                             double genelToplam, double iskontosuzAraToplam, double iskontosuzKdvToplami,
                                             double iskontosuzGenelToplam, string aciklama, string irsaliyeSeri, string irsaliyeSira,
                                             DateTime irsaliyeTarihi, string dovizTipi, double dovizKuru, double dovizTutari,
                                             string ozelKod, string muhasebeKodu, bool iptal, bool acik, bool aktarildi,
                                             float iskonto1Tutar, float iskonto2Tutar, float iskonto3Tutar,
                                             float iskonto4Tutar, float iskontoMTutar, float iskontoToplami,
                                             DateTime kayitZamani, DateTime guncellemeZamani, bool faturalastiMi, bool mamulMu,
                                             string anaStokKodu, bool uretimKontrol, bool adsStokIptal, bool kdvDahilMi,
                                             int yazdirmaSayisi, string odemeTipi, int kampanyaID, string normalIade,
                                             float aktarilacakFiyat, float aktarilacakBirimFiyat, float aktarilacakAraToplam,
                                             float aktarilacakKdvTutar, float aktarilacakGenelToplam, string sevkMusteriKodu,
                                             int zaman, float miktar2, string birimTipi, string kampanyaKodu, string iskontoKodu,
                                             int stokVade, string stokAdi, int bireBir, string birimKodu2)

        {
            // Only the table name is concatenated into the SQL; all 74 values are bound as
            // parameters.
            string detayKaydet = "INSERT INTO " + tabloDetay + " (SATIRTIPI,FISNO,EVRAKSERI,EVRAKSIRA,STOKKODU,MUSTERIKODU,TARIH,TESLIMTARIHI,ODEMETARIHI,"
                                          + "MIKTAR,FIYAT,BIRIMFIYAT,AKTARILACAKFIYAT,AKTARILACAKBIRIMFIYAT,BIRIMKODU,ISKONTO1,ISKONTO2,ISKONTO3,ISKONTO4,ISKONTOM,"
                                          + "DEPOKODU,HEDEFDEPO,PLASIYERKODU,SIRANO,TIPI,GIRISCIKISTIPI,IADEFIYAT,KDVORANI,KDVTOPLAMI,AKTARILACAKKDVTUTAR,ARATOPLAM,AKTARILACAKARATOPLAM,"
                                          + "GENELTOPLAM,AKTARILACAKGENELTOPLAM,ACIKLAMA,IRSALIYESERI,IRSALIYENO,IRSALIYETARIHI,DOVIZTIPI,DOVIZKURU,DOVIZTUTARI,"
                                          + "OZELKOD,MUHASEBEKODU,IPTAL,ACIK,AKTARILDI,ISKONTO1TUTAR,ISKONTO2TUTAR,ISKONTO3TUTAR,ISKONTO4TUTAR,ISKONTOMTUTAR,ISKONTOTOPLAMI,"
                                          + "KAYITZAMANI,GUNCELLEMEZAMANI,FATURALASTIMI,MAMULMU,ANASTOKKODU,URETIMKONTROL,ADSSTOKIPTAL,KDVDAHILMI,YAZDIRMASAYISI,EVRAKTIPI,"
                                          + "ODEMETIPI,KAMPANYAID,NORMALIADE,ZAMAN,SEVKMUSTERIKODU,ISKONTOSUZARATOPLAM,ISKONTOSUZKDVTOPLAMI,ISKONTOSUZGENELTOPLAM,MIKTAR2,BIRIMTIPI,STOKADI,BIRIMKODU2)" +
                                          " VALUES (@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@p11,@p12,@p13,@p14,@p15,@p16,@p17,@p18,@p19,"
                                                      + "@p20,@p21,@p22,@p23,@p24,@p25,@p26,@p27,@p28,@p29,@p30,@p31,@p32,@p33,@p34,@p35,@p36,@p37,@p38,@p39,"
                                                      + "@p40,@p41,@p42,@p43,@p44,@p45,@p46,@p47,@p48,@p49,@p50,@p51,@p52,@p53,@p54,@p55,@p56,@p57,@p58,@p59,"
                                                      + "@p60,@p61,@p62,@p63,@p64,@p65,@p66,@p67,@p68,@p69,@p70,@p71,@p72,@p73)";

            // FISNO is the series and sequence joined by a hyphen, so A and 125 give A-125.
            // Amounts are pre-formatted as strings: discount percentages and the VAT rate get two
            // decimals (7.5 becomes 7.50), totals and currency values get four, and prices and
            // quantities go through clsFormat. These format strings use the current culture's
            // decimal separator. Timestamps use yyyy-MM-dd HH:mm:ss, while IRSALIYETARIHI uses
            // only yyyy-MM-dd.
            object[] detayDegerleri = new object[] {
                satirTipi, evrakSeri + "-" + evrakSira, evrakSeri, evrakSira, stokKodu, musteriKodu,
                String.Format("{0:yyyy-MM-dd HH:mm:ss}", tarih), String.Format("{0:yyyy-MM-dd HH:mm:ss}", teslimTarihi), String.Format("{0:yyyy-MM-dd HH:mm:ss}", odemeTarihi),
                clsFormat.miktarCevir(miktar), clsFormat.fiyatCevir(fiyat), clsFormat.fiyatCevir(birimFiyat), clsFormat.fiyatCevir(aktarilacakFiyat), clsFormat.fiyatCevir(aktarilacakBirimFiyat),
                birimKodu, string.Format("{0:0.00}", iskonto1), string.Format("{0:0.00}", iskonto2), string.Format("{0:0.00}", iskonto3), string.Format("{0:0.00}", iskonto4), string.Format("{0:0.00}", iskontoM),
                depoKodu, hedefDepo, plasiyerKodu, siraNo, tipi, girisCikisTipi, clsFormat.fiyatCevir(iadeFiyat),
                string.Format("{0:0.00}", kdvOrani), clsFormat.fiyatCevir(kdvToplami), clsFormat.fiyatCevir(aktarilacakKdvTutar),
                string.Format("{0:0.0000}", araToplam), string.Format("{0:0.0000}", aktarilacakAraToplam), string.Format("{0:0.0000}", genelToplam), string.Format("{0:0.0000}", aktarilacakGenelToplam),
                aciklama, irsaliyeSeri, irsaliyeSira, String.Format("{0:yyyy-MM-dd}", irsaliyeTarihi),
                dovizTipi, string.Format("{0:0.0000}", dovizKuru), string.Format("{0:0.0000}", dovizTutari), ozelKod, muhasebeKodu, iptal, acik, aktarildi,
                string.Format("{0:0.0000}", iskonto1Tutar), string.Format("{0:0.0000}", iskonto2Tutar), string.Format("{0:0.0000}", iskonto3Tutar), string.Format("{0:0.0000}", iskonto4Tutar),
                string.Format("{0:0.0000}", iskontoMTutar), string.Format("{0:0.0000}", iskontoToplami),
                String.Format("{0:yyyy-MM-dd HH:mm:ss}", kayitZamani), String.Format("{0:yyyy-MM-dd HH:mm:ss}", guncellemeZamani),
                faturalastiMi, mamulMu, anaStokKodu, uretimKontrol, adsStokIptal, kdvDahilMi, yazdirmaSayisi, evrakTipi, odemeTipi, kampanyaID, normalIade, zaman, sevkMusteriKodu,
                iskontosuzAraToplam, iskontosuzKdvToplami, iskontosuzGenelToplam, string.Format("{0:0.0000}", miktar2), birimTipi, stokAdi, birimKodu2 };

            try
            {
                sirketKomutCalistir(detayKaydet, detayDegerleri);
            }
            catch (SqlCeException ex)
            {
                // Only SqlCeException is caught here; any other exception propagates to the
                // caller.
                MessageBox.Show("Evrak Kaydedilirken teknik bir hata oluştu!" + "\n" + "Detay : " + ex.Message.ToString() + "\n" + "Hata Kodu : " + ex.NativeError.ToString());
                return;
            }
            
            // Only invoices and waybills move vehicle stock; orders are saved without touching it.
            // This is skipped when the detail insert above failed and was reported.
            if (evrakTipi == "FATURA" || evrakTipi == "IRSALIYE")
            {
                // This is the new on-hand quantity for the vehicle depot. When tipi is ALIS the
                // line quantity is added; any other value subtracts it. For example, 20 on hand
                // and a quantity of 3 gives 17 for a non-ALIS line. The branch tests the tipi
                // parameter, while the call below receives the form's alisSatisTipi field.
                double mevcutStokMiktari = 0;
                if (tipi == "ALIS")
                {
                    mevcutStokMiktari = clsEvraklar.aracStokMiktari(stokKodu, depoKodu) + miktar;
                }
                else
                {
                    mevcutStokMiktari = clsEvraklar.aracStokMiktari(stokKodu, depoKodu) - miktar;
                }

                clsEvrakTek.aracStokgundanDusYadaEkle(stokKodu, mevcutStokMiktari, depoKodu, bireBir.ToString(), normalIade, alisSatisTipi, miktar, miktar, false, miktar, evrakTipi);
            }
        }
        /// <summary>
        /// Saves the document header in three steps. An existing master row is deleted so the
        /// insert replaces it, the series-tracking table is rewritten, and then the row is inserted
        /// and evrakKaydedildiMi is set. Bound values map to placeholders by position. The VAT
        /// rates, YAZDIRILDIMI and four integer arguments are written directly into the SQL text
        /// instead of being bound.
        /// </summary>
        private void evrakMasterKaydet(string tabloMaster, string tabloDetay, string evrakSeri, string evrakSira, string tipi, string hareketTuru, string evrakTipi,
                                              float malFazlasiKdv, string musteriKodu, string normalIade, float iskontosuzAraToplam, float iskontosuzKdvToplam, float iskontosuzGenelToplam,
                                              float araToplam, float kdvToplam, float genelToplam, float araToplamSiparisAlti, float kdvToplamSiparisAlti, float genelToplamSiparisAlti,
                                              float genelIskontoYuzde1, float genelIskontoYuzde2, float genelIskontoYuzde3, float genelIskonto1,
                                              float genelIskonto2, float genelIskonto3, float iskontoToplami, float musteriIskontoToplami,
                                              float genelIskontoToplami, string dovizTipi, float dovizKuru, DateTime tarih,
                                              DateTime vadeTarihi, DateTime sevkiyatTarihi, string aciklama, float kdv1Toplam,
                                              float kdv2Toplam, float kdv3Toplam, float kdv4Toplam, float kdv5Toplam, string plasiyerKodu,
                                              string depoKodu, string odemeTipi, string ozelKod, string irsaliyeSeri, string irsaliyeSira,
                                              DateTime irsaliyeTarihi, bool aktarildi, bool iptal, int zaman, int kdvDahilmi, int kalemAdedi,
                                              int faturalastimi, string sevkMusteriKodu, int adresNo, string enlem, string boylam)
        {
            string evrakMasterKaydet = "";

            // Delete-then-insert makes re-saving the same document replace its header. Each
            // command commits on its own connection, so if the insert below fails, the old row has
            // already been removed.
            if (clsEvrakTek.evrakMasterVarmi(evrakSeri, evrakSira, musteriKodu, evrakTipi, tipi, tabloMaster, tabloDetay))
            {
                sirketKomutCalistir("DELETE FROM " + tabloMaster + " WHERE EVRAKSERI=@p0 AND EVRAKSIRA=@p1 AND TIPI=@p2 AND EVRAKTIPI=@p3 AND NORMALIADE=@p4",
                                    evrakSeri, evrakSira, tipi, evrakTipi, normalIade);
            }

            // Bound placeholders stop at @p49. The five KDV rate columns take
            // frmGiris.kdvOrani1..5 inline, and YAZDIRILDIMI is always '0', so a re-saved document
            // is only marked printed again by the print handler. ZAMAN, KDVDAHILMI, KALEMADEDI and
            // FATURALASTIMI take their integer arguments inline.
            evrakMasterKaydet = "INSERT INTO " + tabloMaster + " (EVRAKSERI, EVRAKSIRA, IRSALIYESERI, IRSALIYESIRA, MUSTERIKODU, TIPI, FISNO, TARIH, TESLIMTARIHI, "
                                + "ODEMETARIHI, MALFAZLASIKDV, MUSTERIISKONTOTOPLAMI, EVRAKISKONTOTOPLAMI, URUNISKONTOSUTOPLAMI, SHARATOPLAM, SHKDVTUTARI, SHGENELTOPLAM, ISKONTOSUZARATOPLAM, ISKONTOSUZKDVTUTARI, ISKONTOSUZGENELTOPLAM, "
                                + "ACIKLAMA, DOVIZTIPI, DOVIZKURU, DOVIZTUTARI, AKTARILDI, IPTAL, KDV1, KDV1TOPLAM, KDV2, KDV2TOPLAM, KDV3, KDV3TOPLAM, KDV4, KDV4TOPLAM, KDV5, KDV5TOPLAM, EVRAKTIPI, "
                                + "ODEMETIPI, PLASIYERKODU, NORMALIADE, YAZDIRILDIMI, ADRESNO, SEVKMUSTERIKODU, ISKONTO1, ISKONTO2, ISKONTO3, ISKONTO1TOPLAM, ISKONTO2TOPLAM, ISKONTO3TOPLAM, DEPOKODU, "
                                + "OZELKOD, ARATOPLAM, KDVTUTARI, GENELTOPLAM, ZAMAN, KDVDAHILMI, KALEMADEDI, FATURALASTIMI,ENLEM,BOYLAM) "
                                + " VALUES (@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@p11,@p12,@p13,@p14,@p15,@p16,@p17,@p18,@p19,"
                                               + "@p20,@p21,@p22,@p23,@p24,@p25,"
                                               + frmGiris.kdvOrani1 + ",@p26," + frmGiris.kdvOrani2 + ",@p27," + frmGiris.kdvOrani3 + ",@p28," + frmGiris.kdvOrani4 + ",@p29," + frmGiris.kdvOrani5 + ",@p30,"
                                               + "@p31,@p32,@p33,@p34,'0',@p35,@p36,@p37,@p38,@p39,@p40,@p41,@p42,@p43,@p44,@p45,@p46,@p47,"
                                               + zaman + "," + kdvDahilmi + "," + kalemAdedi + "," + faturalastimi + ",@p48,@p49)";

            // Several mappings are easy to misread. TESLIMTARIHI gets sevkiyatTarihi and
            // ODEMETARIHI gets vadeTarihi. SHARATOPLAM, SHKDVTUTARI and SHGENELTOPLAM get
            // araToplam, kdvToplam and genelToplam, while ARATOPLAM, KDVTUTARI and GENELTOPLAM get
            // the SiparisAlti totals. ISKONTO1..3 receive the percentages and ISKONTO1TOPLAM..3
            // the amounts. DOVIZTUTARI is genelToplam divided by dovizKuru, so 1000 at a rate of
            // 25 gives 40.0000; a zero rate yields float infinity rather than an exception.
            object[] masterDegerleri = new object[] {
                evrakSeri, evrakSira, irsaliyeSeri, irsaliyeSira, musteriKodu, tipi, evrakSeri + "-" + evrakSira,
                String.Format("{0:yyyy-MM-dd HH:mm:ss}", tarih), String.Format("{0:yyyy-MM-dd HH:mm:ss}", sevkiyatTarihi), String.Format("{0:yyyy-MM-dd HH:mm:ss}", vadeTarihi),
                string.Format("{0:0.0000}", malFazlasiKdv), string.Format("{0:0.0000}", musteriIskontoToplami), string.Format("{0:0.0000}", genelIskontoToplami),
                string.Format("{0:0.0000}", iskontoToplami), string.Format("{0:0.0000}", araToplam), string.Format("{0:0.0000}", kdvToplam), string.Format("{0:0.0000}", genelToplam),
                string.Format("{0:0.0000}", iskontosuzAraToplam), string.Format("{0:0.0000}", iskontosuzKdvToplam), string.Format("{0:0.0000}", iskontosuzGenelToplam),
                aciklama, dovizTipi, dovizKuru, string.Format("{0:0.0000}", genelToplam / dovizKuru), aktarildi, iptal,
                string.Format("{0:0.0000}", kdv1Toplam), string.Format("{0:0.0000}", kdv2Toplam), string.Format("{0:0.0000}", kdv3Toplam), string.Format("{0:0.0000}", kdv4Toplam), string.Format("{0:0.0000}", kdv5Toplam),
                evrakTipi, odemeTipi, plasiyerKodu, normalIade, adresNo.ToString(), sevkMusteriKodu,
                string.Format("{0:0.0000}", genelIskontoYuzde1), string.Format("{0:0.0000}", genelIskontoYuzde2), string.Format("{0:0.0000}", genelIskontoYuzde3),
                string.Format("{0:0.0000}", genelIskonto1), string.Format("{0:0.0000}", genelIskonto2), string.Format("{0:0.0000}", genelIskonto3), depoKodu,
                ozelKod, string.Format("{0:0.0000}", araToplamSiparisAlti), string.Format("{0:0.0000}", kdvToplamSiparisAlti), string.Format("{0:0.0000}", genelToplamSiparisAlti),
                enlem, boylam };

            // Keeps one EVRAKSERITAKIP row per TIPI, EVRAKTIPI and NORMALIADE, holding the last
            // saved series and sequence. The row is rewritten before the master insert, so it
            // changes even if that insert fails.
            sirketKomutCalistir("DELETE FROM EVRAKSERITAKIP WHERE TIPI=@p0 AND EVRAKTIPI=@p1 AND NORMALIADE=@p2", tipi, evrakTipi, normalIade);
            sirketKomutCalistir("INSERT INTO EVRAKSERITAKIP (TIPI,EVRAKTIPI,NORMALIADE,EVRAKSERI,EVRAKSIRA) VALUES (@p0,@p1,@p2,@p3,@p4)",
                                tipi, evrakTipi, normalIade, evrakSeri, evrakSira);

            try
            {
                sirketKomutCalistir(evrakMasterKaydet, masterDegerleri);
                // Set only after the insert succeeds; on failure the flag keeps whatever value it
                // had.
                evrakKaydedildiMi = true;
            }
            catch (SqlCeException ex)
            {
                MessageBox.Show("Evrak Kaydedilirken teknik bir hata oluştu!" + "\n" + "Detay : " + ex.Message.ToString() + "\n" + "Hata Kodu : " + ex.NativeError.ToString());
            }

            // Runs whether or not the insert succeeded. Documents that need a signature move focus
            // to the signature button; others enable printing straight away.
            if (imzaAtacakmi())
            {
                btnImza.Focus();
            }
            else
            {
                btnEvrakYazdir.Enabled = true;
            }
        }

        private static int sirketKomutCalistir(string sql, params object[] degerler)
        {
            using (SqlCeConnection baglanti = new SqlCeConnection(frmGiris.ceConnStringSirket))
            using (SqlCeCommand komut = new SqlCeCommand(sql, baglanti))
            {
                for (int i = 0; i < degerler.Length; i++)
                {
                    komut.Parameters.AddWithValue("@p" + i, Convert.ToString(degerler[i]));
                }
                baglanti.Open();
                return komut.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns true when the current document type is FATURA, SIPARIS or IRSALIYE and that
        /// type's signature setting in PlasiyerBilgileri is on. Any other document type returns
        /// false.
        /// </summary>
        private bool imzaAtacakmi()
        {
            bool imzaAtacakmi = false;

            if (evrakTipi == "FATURA" && PlasiyerBilgileri.faturaImza == true)
            {
                imzaAtacakmi = true;
            }

            if (evrakTipi == "SIPARIS" && PlasiyerBilgileri.siparisImza == true)
            {
                imzaAtacakmi = true;
            }

            if (evrakTipi == "IRSALIYE" && PlasiyerBilgileri.irsaliyeImza == true)
            {
                imzaAtacakmi = true;
            }

            return imzaAtacakmi;
        }
    }
}
