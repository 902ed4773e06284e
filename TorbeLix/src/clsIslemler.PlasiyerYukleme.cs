/*
 * Loads the settings of the salesperson whose code is in frmGiris.plasiyerKodu from the
 * PLASIYERLER table of the local SQL Server Compact database into the static fields of
 * PlasiyerBilgileri, and fills in fallback values for columns that are missing, empty or
 * unparsable. If no row matches, every field the found path sets is given a fixed value, except
 * the ...Degistirme flags and cariHareketHepsi. Three small helpers open their own connection on
 * the same connection string and return a scalar: the row count of EVRAKSERITAKIP, a table's
 * column count and whether a column appears in a key. Each method opens, reads and disposes its
 * own connection, so no connection is shared between calls.
 */
using System;
using System.Data.SqlServerCe;
using System.Windows.Forms;//Mesaj fonksiyonu için eklendi

namespace TorbeLix
{
    partial class clsIslemler
    {
        /// <summary>
        /// Fills PlasiyerBilgileri in one pass over a single row, and expects frmGiris.plasiyerKodu
        /// and frmGiris.ceConnStringSirket to be set beforehand. The form argument is only used
        /// when a SqlCeException occurs, to pick which warning is shown: "frmGiris", "frmAktarma"
        /// and "frmPerakendeSatis" each get their own, and any other value shows nothing.
        /// </summary>
        public static void plasiyerBilgileriYukle(string form)
        {
            // The connection is created outside the try so that both the catch block and the
            // Dispose call after it can reach it.
            SqlCeConnection myConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                myConnection.Open();
                SqlCeCommand myCommand = new SqlCeCommand("SELECT * FROM PLASIYERLER WHERE PLASIYERKODU=@plasiyerKodu", myConnection);
                // A null code is sent as an empty string so the parameter always has a value; the
                // query then matches only a row whose code is empty.
                myCommand.Parameters.AddWithValue("@plasiyerKodu", (object)frmGiris.plasiyerKodu ?? "");
                SqlCeDataReader myReader = myCommand.ExecuteReader();
                // Only the first matching row is read; if several rows share the code, the others
                // are ignored.
                if (myReader.Read())
                {
                    // A database NULL turns into an empty string through ToString, so these text
                    // fields are never null after this point.
                    PlasiyerBilgileri.adi = myReader["PLASIYERADI"].ToString();
                    PlasiyerBilgileri.acilisFormu = myReader["ACILIS"].ToString();
                    PlasiyerBilgileri.nakitKasaKodu = myReader["KASAKODU"].ToString();
                    PlasiyerBilgileri.krediKartiKasaKodu = myReader["KKKASAKODU"].ToString();
                    PlasiyerBilgileri.cekKasaKodu = myReader["CEKKASAKODU"].ToString();
                    PlasiyerBilgileri.senetKasaKodu = myReader["SENETKASAKODU"].ToString();
                    PlasiyerBilgileri.digerKasaKodu = myReader["DIGERKASAKODU"].ToString();
                    PlasiyerBilgileri.plasiyerCikisDepo = myReader["PLASIYERCIKISDEPO"].ToString();
                    PlasiyerBilgileri.plasiyeriadeDepo = myReader["PLASIYERIADEDEPO"].ToString();
                    // These flags have no fallback. bool.Parse accepts only "True" or "False" in
                    // any case, with surrounding spaces allowed. An empty value, "1" or "0" throws
                    // FormatException, and the outer catch, which handles only SqlCeException,
                    // does not catch it.
                    PlasiyerBilgileri.fiyataMudahale = bool.Parse(myReader["FIYATAMUDAHALE"].ToString());
                    PlasiyerBilgileri.kampanyayaMudahale = bool.Parse(myReader["KAMPANYAMUDAHALE"].ToString());
                    PlasiyerBilgileri.iskontoyaMudahale = bool.Parse(myReader["ISKONTOMUDAHALE"].ToString());
                    PlasiyerBilgileri.ikinciBirim = bool.Parse(myReader["IKINCIBIRIM"].ToString());
                    PlasiyerBilgileri.seriOkuma = bool.Parse(myReader["SERIOKUMA"].ToString());
                    PlasiyerBilgileri.negatifSatis = bool.Parse(myReader["NEGATIFSATIS"].ToString());
                    PlasiyerBilgileri.satisIptal = bool.Parse(myReader["SATISIPTAL"].ToString());
                    PlasiyerBilgileri.siparisIptal = bool.Parse(myReader["SIPARISIPTAL"].ToString());
                    PlasiyerBilgileri.tahsilatIptal = bool.Parse(myReader["TAHSILATIPTAL"].ToString());
                    PlasiyerBilgileri.ziyaretBarkod = bool.Parse(myReader["ZIYARETBARKOD"].ToString());
                    // An empty (or NULL) value becomes false. Any other value must still be text
                    // that bool.Parse accepts.
                    PlasiyerBilgileri.rotaliMi = myReader["ROTA"].ToString() != "" ? bool.Parse(myReader["ROTA"].ToString()) : false;
                    PlasiyerBilgileri.satirIskontoLimiti = myReader["SATIRISKLIMIT"].ToString() != "" ? bool.Parse(myReader["SATIRISKLIMIT"].ToString()) : false;
                    // float.Parse uses the device's current culture, so whether "2.5" or "2,5" is
                    // read as two and a half depends on regional settings. An empty value gives 0.
                    PlasiyerBilgileri.satirIsk1Limiti = myReader["SATIRISK1LIMIT"].ToString() != "" ? float.Parse(myReader["SATIRISK1LIMIT"].ToString()) : 0;
                    PlasiyerBilgileri.satirIsk2Limiti = myReader["SATIRISK2LIMIT"].ToString() != "" ? float.Parse(myReader["SATIRISK2LIMIT"].ToString()) : 0;
                    PlasiyerBilgileri.satirIsk3Limiti = myReader["SATIRISK3LIMIT"].ToString() != "" ? float.Parse(myReader["SATIRISK3LIMIT"].ToString()) : 0;
                    PlasiyerBilgileri.satirIsk4Limiti = myReader["SATIRISK4LIMIT"].ToString() != "" ? float.Parse(myReader["SATIRISK4LIMIT"].ToString()) : 0;
                    PlasiyerBilgileri.satirIsk5Limiti = myReader["SATIRISK5LIMIT"].ToString() != "" ? float.Parse(myReader["SATIRISK5LIMIT"].ToString()) : 0;
                    PlasiyerBilgileri.evrakAltiIskontoLimiti = myReader["EVRAKALTIISKLIMIT"].ToString() != "" ? bool.Parse(myReader["EVRAKALTIISKLIMIT"].ToString()) : false;
                    PlasiyerBilgileri.evrakAltiIsk1Limiti = myReader["EVRAKALTIISK1LIMIT"].ToString() != "" ? float.Parse(myReader["EVRAKALTIISK1LIMIT"].ToString()) : 0;
                    PlasiyerBilgileri.evrakAltiIsk2Limiti = myReader["EVRAKALTIISK2LIMIT"].ToString() != "" ? float.Parse(myReader["EVRAKALTIISK2LIMIT"].ToString()) : 0;
                    PlasiyerBilgileri.evrakAltiIsk3Limiti = myReader["EVRAKALTIISK3LIMIT"].ToString() != "" ? float.Parse(myReader["EVRAKALTIISK3LIMIT"].ToString()) : 0;
                    // From here on, each try groups columns that may be absent in the table.
                    // Reading a missing column by name, or failing to parse one, throws, and the
                    // bare catch then assigns that whole group's defaults.
                    try
                    {
                        // Unlike the other flags, an empty or bad value defaults to true here,
                        // which matches the not-found branch.
                        PlasiyerBilgileri.depoBirimDegistirme = myReader["DEPOBIRIMDEGISTIRME"].ToString() != "" ? bool.Parse(myReader["DEPOBIRIMDEGISTIRME"].ToString()) : true;
                    }
                    catch
                    {
                        PlasiyerBilgileri.depoBirimDegistirme = true;
                    }
                    // The two flags fall back together. If DINAMIKDEPO fails, sevkDuzenleme is
                    // also reset to false, even when it had already parsed.
                    try
                    {
                        PlasiyerBilgileri.sevkDuzenleme = bool.Parse(myReader["SEVKDUZENLEME"].ToString());
                        PlasiyerBilgileri.dinamikDepo = bool.Parse(myReader["DINAMIKDEPO"].ToString());
                    }
                    catch
                    {
                        PlasiyerBilgileri.sevkDuzenleme = false;
                        PlasiyerBilgileri.dinamikDepo = false;
                    }
                    try
                    {
                        PlasiyerBilgileri.digerDepolar = myReader["DIGERDEPOLAR"].ToString();
                    }
                    catch
                    {
                        // The fallback wraps the exit warehouse code in single quotes. For
                        // example, D01 becomes 'D01'. The stored column value is used exactly as
                        // read, with no quoting added.
                        PlasiyerBilgileri.digerDepolar = "'" + myReader["PLASIYERCIKISDEPO"].ToString() + "'";
                    }
                    try
                    {
                        PlasiyerBilgileri.digerDepolar2 = myReader["DIGERDEPOLAR2"].ToString();
                    }
                    catch
                    {
                        PlasiyerBilgileri.digerDepolar2 = "'" + myReader["PLASIYERCIKISDEPO"].ToString() + "'";
                    }
                    // All of these fields share one catch. A single bad value, such as an unknown
                    // GPSTIPI, resets every field in the group, including acilisMenu and the
                    // online flags read before or after it. tumMusteriler falls back to 1 here but
                    // is 0 in the not-found branch.
                    try
                    {
                        PlasiyerBilgileri.acilisMenu = myReader["ACILISMENU"].ToString();
                        PlasiyerBilgileri.tumMusteriler = int.Parse(myReader["TUMMUSTERILER"].ToString());
                        PlasiyerBilgileri.faturaImza = bool.Parse(myReader["FATURAIMZA"].ToString());
                        PlasiyerBilgileri.siparisImza = bool.Parse(myReader["SIPARISIMZA"].ToString());
                        PlasiyerBilgileri.irsaliyeImza = bool.Parse(myReader["IRSALIYEIMZA"].ToString());
                        PlasiyerBilgileri.tahsilatImza = bool.Parse(myReader["TAHSILATIMZA"].ToString());
                        PlasiyerBilgileri.teslimatImza = bool.Parse(myReader["TESLIMATIMZA"].ToString());
                        PlasiyerBilgileri.malGirisFazlaIzin = bool.Parse(myReader["MALGIRISFAZLAIZIN"].ToString());
                        // Enum.Parse is called with ignoreCase false, so the stored text must
                        // match an enum member name exactly, including case. A number is also
                        // accepted as an underlying enum value.
                        PlasiyerBilgileri.gpsTipi = (PlasiyerBilgileri.gpsTipleri)Enum.Parse(typeof(PlasiyerBilgileri.gpsTipleri), myReader["GPSTIPI"].ToString(), false);
                        PlasiyerBilgileri.terminalModeli = (PlasiyerBilgileri.terminalModelleri)Enum.Parse(typeof(PlasiyerBilgileri.terminalModelleri), myReader["TERMINALMODELI"].ToString(), false);
                        // Spaces are removed before matching, so a stored value of "EPSON LX300"
                        // resolves to yaziciTipleri.EPSONLX300.
                        PlasiyerBilgileri.yazici1 = (PlasiyerBilgileri.yaziciTipleri)Enum.Parse(typeof(PlasiyerBilgileri.yaziciTipleri), myReader["YAZICI1"].ToString().Replace(" ", ""), false);
                        PlasiyerBilgileri.yazici2 = (PlasiyerBilgileri.yaziciTipleri)Enum.Parse(typeof(PlasiyerBilgileri.yaziciTipleri), myReader["YAZICI2"].ToString().Replace(" ", ""), false);
                        PlasiyerBilgileri.dil = (PlasiyerBilgileri.dilSecenekleri)Enum.Parse(typeof(PlasiyerBilgileri.dilSecenekleri), myReader["DIL"].ToString(), false);

                        PlasiyerBilgileri.siparisOnline = bool.Parse(myReader["SIPARISONLINE"].ToString());
                        PlasiyerBilgileri.faturaOnline = bool.Parse(myReader["FATURAONLINE"].ToString());
                        PlasiyerBilgileri.tahsilatOnline = bool.Parse(myReader["TAHSILATONLINE"].ToString());
                        PlasiyerBilgileri.gpsOnline = bool.Parse(myReader["GPSONLINE"].ToString());
                        PlasiyerBilgileri.yoneticiSifre = myReader["YONETICISIFRE"].ToString();
                    }
                    catch
                    {
                        PlasiyerBilgileri.acilisMenu = "";
                        PlasiyerBilgileri.tumMusteriler = 1;
                        PlasiyerBilgileri.faturaImza = false;
                        PlasiyerBilgileri.siparisImza = false;
                        PlasiyerBilgileri.irsaliyeImza = false;
                        PlasiyerBilgileri.tahsilatImza = false;
                        PlasiyerBilgileri.teslimatImza = false;
                        PlasiyerBilgileri.malGirisFazlaIzin = false;
                        PlasiyerBilgileri.gpsTipi = PlasiyerBilgileri.gpsTipleri.STANDART;
                        PlasiyerBilgileri.terminalModeli = PlasiyerBilgileri.terminalModelleri.M350;
                        PlasiyerBilgileri.yazici1 = PlasiyerBilgileri.yaziciTipleri.EPSONLX300;
                        // In this fallback yazici2 is ADP400, while the not-found branch sets it
                        // to EPSONLX300.
                        PlasiyerBilgileri.yazici2 = PlasiyerBilgileri.yaziciTipleri.ADP400;
                        PlasiyerBilgileri.dil = PlasiyerBilgileri.dilSecenekleri.TR;

                        PlasiyerBilgileri.siparisOnline = false;
                        PlasiyerBilgileri.faturaOnline = false;
                        PlasiyerBilgileri.tahsilatOnline = false;
                        PlasiyerBilgileri.gpsOnline = false;
                        // When this group fails, yoneticiSifre gets a fixed string, different from
                        // the one the not-found branch assigns.
                        PlasiyerBilgileri.yoneticiSifre = "DEFAULT_ADMIN_PASSWORD_PLACEHOLDER_1";
                    }
                    try
                    {
                        // There are three parallel discount groups: 1–3, 4–6 and 7–9. Each has a
                        // balance limit, a condition text and a required flag, and each falls back
                        // independently. Their default conditions are NAKIT, KREDIKARTI and ALVER
                        // in that order.
                        PlasiyerBilgileri.iskontoBakiyeLimiti = float.Parse(myReader["ISKONTOBAKIYELIMITI"].ToString());
                        PlasiyerBilgileri.iskontoSarti = myReader["ISKONTOSARTI"].ToString();
                        PlasiyerBilgileri.iskontoZorunlu = int.Parse(myReader["ISKONTOZORUNLU"].ToString());
                        PlasiyerBilgileri.iskonto1 = float.Parse(myReader["ISKONTO1"].ToString());
                        PlasiyerBilgileri.iskonto2 = float.Parse(myReader["ISKONTO2"].ToString());
                        PlasiyerBilgileri.iskonto3 = float.Parse(myReader["ISKONTO3"].ToString());
                    }
                    catch
                    {
                        PlasiyerBilgileri.iskontoBakiyeLimiti = 0;
                        // The condition is kept as the enum member's name string. The value read
                        // from the database is stored as raw text and is not checked against
                        // odemeTipleri.
                        PlasiyerBilgileri.iskontoSarti = PlasiyerBilgileri.odemeTipleri.NAKIT.ToString();
                        PlasiyerBilgileri.iskontoZorunlu = 0;
                        PlasiyerBilgileri.iskonto1 = 0;
                        PlasiyerBilgileri.iskonto2 = 0;
                        PlasiyerBilgileri.iskonto3 = 0;
                    }
                    try
                    {
                        PlasiyerBilgileri.iskontoBakiyeLimiti2 = float.Parse(myReader["ISKONTOBAKIYELIMITI2"].ToString());
                        PlasiyerBilgileri.iskontoSarti2 = myReader["ISKONTOSARTI2"].ToString();
                        PlasiyerBilgileri.iskontoZorunlu2 = int.Parse(myReader["ISKONTOZORUNLU2"].ToString());
                        PlasiyerBilgileri.iskonto4 = float.Parse(myReader["ISKONTO4"].ToString());
                        PlasiyerBilgileri.iskonto5 = float.Parse(myReader["ISKONTO5"].ToString());
                        PlasiyerBilgileri.iskonto6 = float.Parse(myReader["ISKONTO6"].ToString());
                    }
                    catch
                    {
                        PlasiyerBilgileri.iskontoBakiyeLimiti2 = 0;
                        PlasiyerBilgileri.iskontoSarti2 = PlasiyerBilgileri.odemeTipleri.KREDIKARTI.ToString();
                        PlasiyerBilgileri.iskontoZorunlu2 = 0;
                        PlasiyerBilgileri.iskonto4 = 0;
                        PlasiyerBilgileri.iskonto5 = 0;
                        PlasiyerBilgileri.iskonto6 = 0;
                    }
                    try
                    {
                        // A missing column falls back to "RDA". A present but NULL column yields
                        // an empty string instead.
                        PlasiyerBilgileri.aktarimTipi = myReader["AKTARIMTIPI"].ToString();
                    }
                    catch
                    {
                        PlasiyerBilgileri.aktarimTipi = "RDA";
                    }
                    try
                    {
                        PlasiyerBilgileri.iskontoBakiyeLimiti3 = float.Parse(myReader["ISKONTOBAKIYELIMITI3"].ToString());
                        PlasiyerBilgileri.iskontoSarti3 = myReader["ISKONTOSARTI3"].ToString();
                        PlasiyerBilgileri.iskontoZorunlu3 = int.Parse(myReader["ISKONTOZORUNLU3"].ToString());
                        PlasiyerBilgileri.iskonto7 = float.Parse(myReader["ISKONTO7"].ToString());
                        PlasiyerBilgileri.iskonto8 = float.Parse(myReader["ISKONTO8"].ToString());
                        PlasiyerBilgileri.iskonto9 = float.Parse(myReader["ISKONTO9"].ToString());
                    }
                    catch
                    {
                        PlasiyerBilgileri.iskontoBakiyeLimiti3 = 0;
                        PlasiyerBilgileri.iskontoSarti3 = PlasiyerBilgileri.odemeTipleri.ALVER.ToString();
                        PlasiyerBilgileri.iskontoZorunlu3 = 0;
                        PlasiyerBilgileri.iskonto7 = 0;
                        PlasiyerBilgileri.iskonto8 = 0;
                        PlasiyerBilgileri.iskonto9 = 0;
                    }
                    try
                    {
                        // Both flags default to true on failure, the same as in the not-found
                        // branch.
                        PlasiyerBilgileri.anaBirim = bool.Parse(myReader["ANABIRIM"].ToString());
                        PlasiyerBilgileri.uzerineEklensin = bool.Parse(myReader["UZERINEEKLENSIN"].ToString());
                    }
                    catch
                    {
                        PlasiyerBilgileri.anaBirim = true;
                        PlasiyerBilgileri.uzerineEklensin = true;
                    }
                    try
                    {
                        // A failure on any one of these five columns sets all five to false.
                        PlasiyerBilgileri.faturaDegistirme = bool.Parse(myReader["FATURADEGISTIRME"].ToString());
                        PlasiyerBilgileri.irsaliyeDegistirme = bool.Parse(myReader["IRSALIYEDEGISTIRME"].ToString());
                        PlasiyerBilgileri.siparisDegistirme = bool.Parse(myReader["SIPARISDEGISTIRME"].ToString());
                        PlasiyerBilgileri.datDegistirme = bool.Parse(myReader["DATDEGISTIRME"].ToString());
                        PlasiyerBilgileri.tahsilatDegistirme = bool.Parse(myReader["TAHSILATDEGISTIRME"].ToString());
                    }
                    catch
                    {
                        PlasiyerBilgileri.faturaDegistirme = false;
                        PlasiyerBilgileri.irsaliyeDegistirme = false;
                        PlasiyerBilgileri.siparisDegistirme = false;
                        PlasiyerBilgileri.datDegistirme = false;
                        PlasiyerBilgileri.tahsilatDegistirme = false;
                    }
                    try
                    {
                        // The column may hold "1"/"0", an empty value or "True"/"False". Since
                        // bool.Parse rejects "1" and "0", these are matched as strings first.
                        // Anything else goes to bool.Parse, and a value it rejects ends in the
                        // catch with false.
                        if (myReader["CARIHAREKETHEPSI"].ToString() == "1")
                        {
                            PlasiyerBilgileri.cariHareketHepsi = true;
                        }
                        else if (myReader["CARIHAREKETHEPSI"].ToString() == "0")
                        {
                            PlasiyerBilgileri.cariHareketHepsi = false;
                        }
                        else if (myReader["CARIHAREKETHEPSI"].ToString() == "")
                        {
                            PlasiyerBilgileri.cariHareketHepsi = false;
                        }
                        else
                        {
                            PlasiyerBilgileri.cariHareketHepsi = bool.Parse(myReader["CARIHAREKETHEPSI"].ToString());
                        }
                    }
                    catch
                    {
                        PlasiyerBilgileri.cariHareketHepsi = false;
                    }
                    try
                    {
                        // A missing, empty or non-numeric value gives 0. An empty string makes
                        // float.Parse throw, so it lands in the catch.
                        PlasiyerBilgileri.negatifMiktar = float.Parse(myReader["NEGATIFMIKTAR"].ToString());
                    }
                    catch
                    {
                        PlasiyerBilgileri.negatifMiktar = 0;
                    }

                }
                else
                {
                    // No row matched, so the fields get fixed values. faturaDegistirme,
                    // irsaliyeDegistirme, siparisDegistirme, datDegistirme, tahsilatDegistirme and
                    // cariHareketHepsi are not assigned here and keep whatever values they held
                    // before this call.
                    PlasiyerBilgileri.adi = "";
                    PlasiyerBilgileri.acilisFormu = "";
                    PlasiyerBilgileri.nakitKasaKodu = "";
                    PlasiyerBilgileri.krediKartiKasaKodu = "";
                    PlasiyerBilgileri.cekKasaKodu = "";
                    PlasiyerBilgileri.senetKasaKodu = "";
                    PlasiyerBilgileri.digerKasaKodu = "";
                    PlasiyerBilgileri.plasiyerCikisDepo = "";
                    PlasiyerBilgileri.plasiyeriadeDepo = "";
                    PlasiyerBilgileri.fiyataMudahale = false;
                    PlasiyerBilgileri.kampanyayaMudahale = false;
                    PlasiyerBilgileri.iskontoyaMudahale = false;
                    PlasiyerBilgileri.ikinciBirim = false;
                    PlasiyerBilgileri.seriOkuma = false;
                    PlasiyerBilgileri.negatifSatis = false;
                    PlasiyerBilgileri.satisIptal = false;
                    PlasiyerBilgileri.siparisIptal = false;
                    PlasiyerBilgileri.tahsilatIptal = false;
                    PlasiyerBilgileri.ziyaretBarkod = false;
                    PlasiyerBilgileri.rotaliMi = false;
                    PlasiyerBilgileri.satirIskontoLimiti = false;
                    PlasiyerBilgileri.depoBirimDegistirme = true;
                    PlasiyerBilgileri.satirIsk1Limiti = 0;
                    PlasiyerBilgileri.satirIsk2Limiti = 0;
                    PlasiyerBilgileri.satirIsk3Limiti = 0;
                    PlasiyerBilgileri.satirIsk4Limiti = 0;
                    PlasiyerBilgileri.satirIsk5Limiti = 0;
                    PlasiyerBilgileri.evrakAltiIskontoLimiti = false;
                    PlasiyerBilgileri.evrakAltiIsk1Limiti = 0;
                    PlasiyerBilgileri.evrakAltiIsk2Limiti = 0;
                    PlasiyerBilgileri.evrakAltiIsk3Limiti = 0;
                    PlasiyerBilgileri.sevkDuzenleme = false;
                    PlasiyerBilgileri.dinamikDepo = false;

                    PlasiyerBilgileri.acilisMenu = "";
                    PlasiyerBilgileri.tumMusteriler = 0;
                    PlasiyerBilgileri.faturaImza = false;
                    PlasiyerBilgileri.siparisImza = false;
                    PlasiyerBilgileri.irsaliyeImza = false;
                    PlasiyerBilgileri.tahsilatImza = false;
                    PlasiyerBilgileri.teslimatImza = false;
                    PlasiyerBilgileri.malGirisFazlaIzin = false;
                    PlasiyerBilgileri.gpsTipi = PlasiyerBilgileri.gpsTipleri.STANDART;
                    PlasiyerBilgileri.terminalModeli = PlasiyerBilgileri.terminalModelleri.M350;
                    PlasiyerBilgileri.yazici1 = PlasiyerBilgileri.yaziciTipleri.EPSONLX300;
                    PlasiyerBilgileri.yazici2 = PlasiyerBilgileri.yaziciTipleri.EPSONLX300;
                    PlasiyerBilgileri.dil = PlasiyerBilgileri.dilSecenekleri.TR;


                    PlasiyerBilgileri.siparisOnline = false;
                    PlasiyerBilgileri.faturaOnline = false;
                    PlasiyerBilgileri.tahsilatOnline = false;
                    PlasiyerBilgileri.gpsOnline = false;

                    PlasiyerBilgileri.iskontoBakiyeLimiti = 0;
                    PlasiyerBilgileri.iskontoSarti = PlasiyerBilgileri.odemeTipleri.NAKIT.ToString();
                    PlasiyerBilgileri.iskontoZorunlu = 0;
                    PlasiyerBilgileri.iskonto1 = 0;
                    PlasiyerBilgileri.iskonto2 = 0;
                    PlasiyerBilgileri.iskonto3 = 0;
                    // Both lists are given as a single quoted '0', in the same quoted form as the
                    // fallback used on the found path.
                    PlasiyerBilgileri.digerDepolar = "'0'";
                    PlasiyerBilgileri.digerDepolar2 = "'0'";

                    PlasiyerBilgileri.iskontoBakiyeLimiti2 = 0;
                    PlasiyerBilgileri.iskontoSarti2 = PlasiyerBilgileri.odemeTipleri.KREDIKARTI.ToString();
                    PlasiyerBilgileri.iskontoZorunlu2 = 0;
                    PlasiyerBilgileri.iskonto4 = 0;
                    PlasiyerBilgileri.iskonto5 = 0;
                    PlasiyerBilgileri.iskonto6 = 0;
                    PlasiyerBilgileri.aktarimTipi = "RDA";
                    PlasiyerBilgileri.iskontoBakiyeLimiti3 = 0;
                    PlasiyerBilgileri.iskontoSarti3 = PlasiyerBilgileri.odemeTipleri.ALVER.ToString();
                    PlasiyerBilgileri.iskontoZorunlu3 = 0;
                    PlasiyerBilgileri.iskonto7 = 0;
                    PlasiyerBilgileri.iskonto8 = 0;
                    PlasiyerBilgileri.iskonto9 = 0;
                    PlasiyerBilgileri.anaBirim = true;
                    PlasiyerBilgileri.uzerineEklensin = true;
                    PlasiyerBilgileri.yoneticiSifre = "DEFAULT_ADMIN_PASSWORD_PLACEHOLDER_2";
                    PlasiyerBilgileri.negatifMiktar = 0;

                }
                // The reader is closed before the connection because the reader holds the
                // connection open while it is in use.
                myReader.Close();
                myReader.Dispose();
                myReader = null;
                myConnection.Close();
            }
            catch (SqlCeException)
            {
                // Only SqlCeException is handled here, for example when the database cannot be
                // opened or the table or query is invalid. The form name only chooses the message;
                // for any unlisted form the error passes without notice.
                myConnection.Close();
                if (form == "frmGiris")
                {
                    // On Yes the transfer form opens modally. When it closes, this method returns
                    // without retrying the load, so the fields keep whatever values they held
                    // before.
                    if (MessageBox.Show("Plasiyer bilgileri okunamıyor. Aktarma menüsünü açarak parametreleri yeniden yüklemek istermisiniz ?", "Soru", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        frmAktarma frmAktarma = new frmAktarma();
                        frmAktarma.ShowDialog();
                    }
                }
                else if (form == "frmAktarma")
                {
                    MessageBox.Show("Plasiyer bilgileri yüklenirken hata oluştu. Muhtemelen sunucu versiyonu eskidir. Lütfen yetkiliye başvurun.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

                }
                else if (form == "frmPerakendeSatis")
                {
                    MessageBox.Show("Plasiyer bilgileri yüklenirken hata oluştu. Lütfen yetkiliye başvurun", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

                }
            }
            // This runs after both a normal finish and a handled SqlCeException, so the connection
            // is released on those two paths.
            myConnection.Dispose();
            myConnection = null;
        }

        /// <summary>
        /// Returns the number of rows in EVRAKSERITAKIP. Any error, such as a missing table or a
        /// failed open, also returns 0, so callers cannot tell an empty table from a failed query.
        /// </summary>
        public static int evrakSeriYuklenmismi()
        {
            String sqlString = "SELECT COUNT(*) AS SAYI FROM EVRAKSERITAKIP";
            int say = 0;
            SqlCeConnection myConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                myConnection.Open();
                SqlCeCommand myCommand = new SqlCeCommand(sqlString, myConnection);
                SqlCeDataReader myReader = myCommand.ExecuteReader();

                if (myReader.Read())
                {
                    // COUNT(*) always yields exactly one row, so Read succeeds whenever the query
                    // runs. The value is converted through its string form.
                    say = int.Parse(myReader["SAYI"].ToString());
                }
                myReader.Close();
                myReader.Dispose();
                myReader = null;
                myConnection.Close();
            }
            catch
            {
                // The bare catch swallows every exception type, and say keeps its initial 0.
                myConnection.Close();
            }
            myConnection.Dispose();
            myConnection = null;
            return say;
        }

        /// <summary>
        /// Counts the columns that INFORMATION_SCHEMA.COLUMNS lists for the given table name. A
        /// table that does not exist gives 0, the same result as a failed query.
        /// </summary>
        static int sutunSayisiBul(string tabloAdi)
        {
            String sqlString = "SELECT COUNT(*) AS SAYI FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME=@tabloAdi";
            int say = 0;
            SqlCeConnection myConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                myConnection.Open();
                SqlCeCommand myCommand = new SqlCeCommand(sqlString, myConnection);
                // A null name is sent as an empty string, which matches no table and so gives 0.
                myCommand.Parameters.AddWithValue("@tabloAdi", (object)tabloAdi ?? "");
                SqlCeDataReader myReader = myCommand.ExecuteReader();

                if (myReader.Read())
                {
                    say = int.Parse(myReader["SAYI"].ToString());
                }
                myReader.Close();
                myReader.Dispose();
                myReader = null;
                myConnection.Close();
            }
            catch
            {
                myConnection.Close();
            }
            myConnection.Dispose();
            myConnection = null;
            return say;
        }

        /// <summary>
        /// Returns true when INFORMATION_SCHEMA.KEY_COLUMN_USAGE has at least one row for the given
        /// table and column. The query does not filter by constraint type, so any key usage listed
        /// for the column counts.
        /// </summary>
        static bool primaryKeyMi(string tabloAdi, string sutunAdi)
        {
            bool primaryKeyMi = false;
            String sqlString = "SELECT * FROM INFORMATION_SCHEMA.KEY_COLUMN_USAGE WHERE TABLE_NAME=@tabloAdi AND COLUMN_NAME=@sutunAdi";

            SqlCeConnection myConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                myConnection.Open();
                SqlCeCommand myCommand = new SqlCeCommand(sqlString, myConnection);
                myCommand.Parameters.AddWithValue("@tabloAdi", (object)tabloAdi ?? "");
                myCommand.Parameters.AddWithValue("@sutunAdi", (object)sutunAdi ?? "");
                SqlCeDataReader myReader = myCommand.ExecuteReader();

                // Only whether a row exists matters here; the row's contents are never read.
                if (myReader.Read())
                {
                    primaryKeyMi = true;
                }
                myReader.Close();
                myReader.Dispose();
                myReader = null;
                myConnection.Close();
            }
            catch
            {
                // On any exception the result stays false, so a lookup failure is reported the
                // same way as a column that has no key.
                myConnection.Close();
            }
            myConnection.Dispose();
            myConnection = null;

            return primaryKeyMi;
        }



    }
}
