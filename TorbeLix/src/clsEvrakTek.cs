/*
 * Builds, saves, totals and prints sales and transfer documents against a SQL Server Compact
 * company database. The text helpers (satir, bosluk, boslukChar, turkcelestir,
 * soldanOkuSolaDayali) pad, cut and fold strings into the fixed-width lines that the print
 * routines write. The database helpers look up single values, insert or update customer ledger
 * rows, adjust the ARACSTOK stock quantities, save document master and detail rows and compute
 * document totals. Each database method opens its own SqlCeConnection from
 * frmGiris.ceConnStringSirket and closes it before returning, so no connection is shared between
 * calls. Print routines always write a text file to disk, close it, and only then hand its path to
 * a printer routine. Most methods catch their errors and return a default value such as "", 0,
 * false or a zero-filled array instead of throwing.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using Pidion.DCC.v35;

namespace TorbeLix
{
    /// <summary>
    /// Apart from the degerBosIse and sayiCevir overloads, every member is static, so callers
    /// mostly use the class without creating an instance.
    /// </summary>
    class clsEvrakTek
    {
        /// <summary>
        /// Retry counter for YazdirPidion1300. It is static and nothing in this class sets it back
        /// to zero, so failed attempts add up across every call in the process, and the limit of
        /// four failures is shared by all print jobs.
        /// </summary>
        public static int pidionYazdirmaDenemeSayisi = 0;
        clsYazdir clsYazdir = new clsYazdir();

        /// <summary>
        /// Returns exactly sutun characters, padding with spaces or cutting off the tail. For
        /// example, satir("AB", 4) gives "AB  " and satir("ABCDEF", 4) gives "ABCD". Nearly every
        /// printed line goes through this so that rows line up in columns.
        /// </summary>
        public static string satir(string deger, int sutun)
        {
            // Appending sutun spaces means the Substring always has enough characters, even when
            // deger is empty or null, because null concatenates as an empty string. A negative
            // sutun makes bosluk return "", and Substring then throws.
            return (deger + bosluk(sutun)).Substring(0, sutun);
        }

        /// <summary>
        /// Replaces the six Turkish-specific letters, upper and lower case, with their closest
        /// ASCII letters so that printed and written text stays plain ASCII. Any other non-ASCII
        /// character passes through unchanged.
        /// </summary>
        public static string turkcelestir(string satir)
        {
            satir = satir.Replace("Ç", "C");
            satir = satir.Replace("Ğ", "G");
            satir = satir.Replace("İ", "I");
            satir = satir.Replace("Ş", "S");
            satir = satir.Replace("Ö", "O");
            satir = satir.Replace("Ü", "U");
            satir = satir.Replace("ç", "c");
            satir = satir.Replace("ğ", "g");
            satir = satir.Replace("ı", "i");
            satir = satir.Replace("ş", "s");
            satir = satir.Replace("ö", "o");
            satir = satir.Replace("ü", "u");
            return satir;
        }

        /// <summary>
        /// Repeats deger sayi times. The print routines use it with '-' to draw separator rules.
        /// Zero or a negative count gives "".
        /// </summary>
        public static string boslukChar(char deger, int sayi)
        {
            string donecek = "";
            for (int i = 0; i < sayi; i++)
            {
                donecek += deger;
            }
            return donecek;
        }

        /// <summary>
        /// Returns sayi spaces, or "" when sayi is zero or negative. Right-alignment code relies on
        /// the negative case: bosluk(7 - len) adds nothing when a value is already 7 or more
        /// characters long, so the value is printed in full and pushes the columns to its right.
        /// </summary>
        public static string bosluk(int sayi)
        {
            string donecekDeger = "";
            for (int i = 1; i <= sayi; i++)
            {
                donecekDeger += " ";
            }
            return donecekDeger;
        }

        /// <summary>
        /// Returns the fallback only for null or "". A string of spaces counts as a value and is
        /// returned as is.
        /// </summary>
        public string degerBosIse(string deger, string degerBosIseDonecekDeger)
        {
            string donecekDeger = deger;
            if (deger == "" || deger == null)
            {
                donecekDeger = degerBosIseDonecekDeger;
            }
            return donecekDeger;
        }

        public bool degerBosIse(bool deger, bool degerBosIseDonecekDeger)
        {
            bool donecekDeger = deger;
            if (deger.ToString() == "")
            {
                donecekDeger = degerBosIseDonecekDeger;
            }
            return donecekDeger;
        }

        public float degerBosIse(float deger, float degerBosIseDonecekDeger)
        {
            float donecekDeger = deger;
            if (deger.ToString() == "")
            {
                donecekDeger = degerBosIseDonecekDeger;
            }
            return donecekDeger;
        }

        /// <summary>
        /// Looks up a depot's name by its code with a parameterized query. It returns "" when the
        /// code is unknown and also when any exception occurs, so callers cannot tell a missing
        /// depot from a database failure.
        /// </summary>
        public static string depoAdiBul(string depoKodu)
        {
            string sql = "SELECT DEPOADI FROM DEPOLAR WHERE DEPOKODU=@depoKodu";
            SqlCeConnection btncon = new SqlCeConnection(frmGiris.ceConnStringSirket);
            string sonuc = "";
            try
            {
                btncon.Open();
                SqlCeCommand btncom = new SqlCeCommand(sql, btncon);
                btncom.Parameters.AddWithValue("@depoKodu", depoKodu);
                SqlCeDataReader dr = btncom.ExecuteReader();
                // Only the first matching row is read. If several depots shared a code, the others
                // would be ignored.
                if (dr.Read())
                {
                    sonuc = dr["DEPOADI"].ToString();
                }
                dr.Close();
                btncon.Close();

                return sonuc;
            }
            catch
            {
                btncon.Close();
                return sonuc;
            }
        }

        /// <summary>
        /// The column name is inserted into the SQL text as written, because column names cannot be
        /// bound as parameters. The value is then read back with the same text as the reader key,
        /// so kolon must be a plain column name. An expression would yield an unnamed column, the
        /// lookup would throw, and the catch would return "".
        /// </summary>
        public static string musteriKartindanBul(string musteriKodu, string kolon)
        {
            string sql = "SELECT TOP(1) " + kolon + " FROM MUSTERI WHERE MUSTERIKODU=@musteriKodu";
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            String gelenDeger = "";
            try
            {
                conn.Open();
                SqlCeCommand cmd = new SqlCeCommand(sql, conn);
                cmd.Parameters.AddWithValue("@musteriKodu", musteriKodu);
                SqlCeDataReader _dr = cmd.ExecuteReader();
                if (_dr.Read())
                {
                    // Indexing by kolon requires the result column to carry exactly that name,
                    // which is the case when kolon is a bare column of MUSTERI.
                    gelenDeger = _dr[kolon].ToString();
                }
                _dr.Close();
                conn.Close();
                return gelenDeger;
            }
            catch
            {
                conn.Close();
                return gelenDeger;
            }
        }

        /// <summary>
        /// Reads one column of the stock card from ARACSTOK. Unlike musteriKartindanBul, it aliases
        /// the result as SONUC, so kolon may also be an expression. It returns "" for an empty
        /// code, when no row matches, or on any error.
        /// </summary>
        public static string stokKartindanBul(string stokKodu, string kolon)
        {
            string sonuc = "";

            // An empty stock code skips the database entirely and returns "" without opening a
            // connection.
            if (stokKodu != "")
            {
                SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
                try
                {
                    conn.Open();
                    string sql = "SELECT TOP(1) " + kolon + " AS SONUC FROM ARACSTOK WHERE STOKKODU=@stokKodu";
                    SqlCeCommand cmd = new SqlCeCommand(sql, conn);
                    cmd.Parameters.AddWithValue("@stokKodu", stokKodu);
                    SqlCeDataReader _dr = cmd.ExecuteReader();
                    if (_dr.Read())
                    {
                        sonuc = _dr["SONUC"].ToString();
                    }
                    _dr.Close();
                    conn.Close();
                }
                catch
                {
                    conn.Close();
                }
            }
            return sonuc;

        }

        /// <summary>
        /// Formats a numeric string to at most uzunluk decimal digits, using
        /// frmGiris.clsDecimalDegeri as the separator. The value is padded and then cut, never
        /// rounded. Trace of "12.5" with uzunluk 2 and "." as separator: the padded text is
        /// "12.50000", the integer part is "12", 5 fraction digits are available, 2 are taken, and
        /// the result is "12.50".
        /// </summary>
        public string sayiCevir(string sayi, int uzunluk)
        {
            string sayiStr1 = "0";
            string sayiStr2 = "0";
            string sayiStrr = "0";
            // Only the first occurrence of the separator counts. Everything before it is treated
            // as the integer part.
            int indexof = sayi.IndexOf(frmGiris.clsDecimalDegeri);

            int digerGelenSayiUzunlugu = 0;
            if (indexof != -1)
            {
                try
                {
                    // The four extra zeros guarantee that the fraction Substring has digits to
                    // take. Without them, "12.5" could not supply two decimals and Substring would
                    // throw.
                    sayi += "0000";
                    // Only the integer part is parsed as a float and printed again. Re-rendering a
                    // negative zero such as "-0" drops its minus sign, which the next line
                    // restores.
                    sayiStr1 = float.Parse(sayi.Substring(0, indexof)).ToString();
                    // For "-0.5", the integer part "-0" renders as "0", so "-" is put back and the
                    // result stays "-0.50" instead of turning positive.
                    if (sayi.StartsWith("-") && !sayiStr1.StartsWith("-")) sayiStr1 = "-" + sayiStr1;
                    // Counts the fraction digits available as the total length minus the rendered
                    // integer part minus one character for the separator. For "12.50000" that is 8
                    // - 2 - 1 = 5.
                    digerGelenSayiUzunlugu = sayi.Length - sayiStr1.Length - 1;
                    // Takes whichever is smaller, the available digits or the requested uzunluk.
                    // Because of the four-zero padding, the requested count is normally the
                    // smaller one.
                    if (digerGelenSayiUzunlugu <= uzunluk)
                    {
                        sayiStr2 = sayi.Substring(indexof + 1, digerGelenSayiUzunlugu);
                    }
                    else
                    {
                        sayiStr2 = sayi.Substring(indexof + 1, uzunluk);
                    }
                    sayiStrr = sayiStr1 + frmGiris.clsDecimalDegeri + sayiStr2;
                }
                catch
                {
                    // Any parse or Substring failure gives zero with two decimals, written with
                    // the configured separator.
                    sayiStrr = "0" + frmGiris.clsDecimalDegeri + "00";
                }
                return sayiStrr;
            }
            else if (indexof == -1)
            {
                // When there is no separator, a non-zero uzunluk always appends the separator and
                // exactly two zeros, whatever uzunluk is: "7" with uzunluk 4 becomes "7" +
                // separator + "00". With uzunluk 0 the text is returned unchanged.
                if (uzunluk != 0)
                {
                    return sayi + frmGiris.clsDecimalDegeri + "00";
                }
                else
                {
                    return sayi;
                }
            }
            return sayi;
        }

        /// <summary>
        /// Static copy of sayiCevir with the same steps and results. The dat printouts below use it
        /// because they run without an instance.
        /// </summary>
        public static string staticSayiCevir(string sayi, int uzunluk)
        {
            string sayiStr1 = "0";
            string sayiStr2 = "0";
            string sayiStrr = "0";
            int indexof = sayi.IndexOf(frmGiris.clsDecimalDegeri);

            int digerGelenSayiUzunlugu = 0;
            if (indexof != -1)
            {
                try
                {
                    sayi += "0000";
                    sayiStr1 = float.Parse(sayi.Substring(0, indexof)).ToString();
                    if (sayi.StartsWith("-") && !sayiStr1.StartsWith("-")) sayiStr1 = "-" + sayiStr1;
                    digerGelenSayiUzunlugu = sayi.Length - sayiStr1.Length - 1;
                    if (digerGelenSayiUzunlugu <= uzunluk)
                    {
                        sayiStr2 = sayi.Substring(indexof + 1, digerGelenSayiUzunlugu);
                    }
                    else
                    {
                        sayiStr2 = sayi.Substring(indexof + 1, uzunluk);
                    }
                    sayiStrr = sayiStr1 + frmGiris.clsDecimalDegeri + sayiStr2;
                }
                catch
                {
                    sayiStrr = "0" + frmGiris.clsDecimalDegeri + "00";
                }
                return sayiStrr;
            }
            else if (indexof == -1)
            {
                if (uzunluk != 0)
                {
                    return sayi + frmGiris.clsDecimalDegeri + "00";
                }
                else
                {
                    return sayi;
                }
            }
            return sayi;
        }

        /// <summary>
        /// Reports whether a master row already exists for this series, sequence, kind (TIPI),
        /// document type and customer in the given master table. evrakMasterKaydet uses the answer
        /// to decide whether to delete the old row before inserting.
        /// </summary>
        public static bool evrakMasterVarmi(string evrakSeri, string evrakSira, string musteriKodu, String evrakTipi, string tipi, string gelenTabloMaster, string gelenTabloDetay)
        {
            SqlCeConnection _conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            bool sonuc = false;
            int sayi = 0;
            try
            {
                _conn.Open();
                // The table name and all values are joined into the SQL text, so each value must
                // be plain text that fits inside single quotes.
                string sql = "SELECT COUNT(*) AS SAYI FROM " + gelenTabloMaster
                    + " WHERE EVRAKSERI='" + evrakSeri
                    + "' AND EVRAKSIRA='" + evrakSira
                    + "' AND TIPI='" + tipi
                    + "' AND EVRAKTIPI='" + evrakTipi
                    + "' AND MUSTERIKODU='" + musteriKodu
                    + "'";
                SqlCeCommand _cmd = new SqlCeCommand(sql, _conn);
                SqlCeDataReader _dr = _cmd.ExecuteReader();
                if (_dr.Read())
                {
                    sayi = int.Parse(_dr["SAYI"].ToString());
                }
                _dr.Close();
                _conn.Close();

                // Any count of one or more counts as existing. Duplicate rows do not change the
                // answer.
                if (sayi >= 1)
                {
                    sonuc = true;
                }
                else
                {
                    sonuc = false;
                }
                return sonuc;
            }
            catch (SqlCeException hata)
            {
                // Only SqlCeException is handled here. The user sees the table name and the
                // message, and the method answers false, so the caller carries on as if no record
                // existed. Other exceptions, such as a failing int.Parse, propagate to the caller.
                _conn.Close();
                sonuc = false;
                MessageBox.Show(gelenTabloMaster + " Varmı Hatası" + hata.Message.ToString());
                return sonuc;
            }
        }

        /// <summary>
        /// Decides whether a ledger row for this document already exists, which sends chKaydet down
        /// the update path instead of the insert path. Rows marked GELENMI='E' are left out of the
        /// count, and the result is forced to false for certain collection lines.
        /// </summary>
        public static bool chVarmi(string evrakSeri, string evrakSira, string aciklama, string evrakTipi, string hareketTuru)
        {
            bool sonuc = false;
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                // Rows whose GELENMI is 'E' are ignored, so only rows created locally (chKaydet
                // inserts them with 'H') can make the answer true.
                string sql = "SELECT COUNT(*) AS SONUC FROM CARIHAREKETLER WHERE GELENMI<>'E' AND EVRAKSERI=@evrakSeri AND EVRAKSIRANO=@evrakSira AND ACIKLAMA=@aciklama AND EVRAKTIPI=@evrakTipi AND HAREKETTURU=@hareketTuru";
                SqlCeCommand cmd = new SqlCeCommand(sql, conn);
                parametreEkle(cmd, "@evrakSeri", evrakSeri);
                parametreEkle(cmd, "@evrakSira", evrakSira);
                parametreEkle(cmd, "@aciklama", aciklama);
                parametreEkle(cmd, "@evrakTipi", evrakTipi);
                parametreEkle(cmd, "@hareketTuru", hareketTuru);
                SqlCeDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    if (dr["SONUC"].ToString() != "0")
                    {
                        sonuc = true;
                    }
                }
                dr.Close();
                conn.Close();
            }
            catch (SqlCeException)
            {
                conn.Close();
            }
            // For TAHSILAT documents, the CEK, SENET and KREDIKARTI lines always report false
            // whatever the count was. chKaydet therefore always inserts these and never updates
            // them, so one document can hold several such rows with the same description.
            if (evrakTipi == "TAHSILAT")
            {
                if (aciklama == "CEK")
                {
                    sonuc = false;
                }
            }
            if (evrakTipi == "TAHSILAT")
            {
                if (aciklama == "SENET")
                {
                    sonuc = false;
                }
            }
            if (evrakTipi == "TAHSILAT")
            {
                if (aciklama == "KREDIKARTI")
                {
                    sonuc = false;
                }
            }
            return sonuc;
        }

        /// <summary>
        /// Writes a depot-to-depot transfer slip as a text file and prints it. The steps are:
        /// header lines, one line per detail row, per-unit quantity totals, money totals, then
        /// blank feed lines. The file is then closed and passed to the printer method chosen by
        /// yazdirmaTipi. Returns true only when the printer step finishes without an exception.
        /// </summary>
        public static bool depoTransferRuloYazdir(string evrakSeri, string evrakSira, string depoKodu, string hedefDepoKodu, DateTime tarih, int sutun, string comPort, string yazdirmaTipi, bool bosSatirlarSilinsinmi, string kaynakDepoAdi, string HedefDepoAdi)
        {
            bool sonuc = false;
            float toplamAraToplam = 0;
            float toplamKDVToplami = 0;
            float toplamGenelToplam = 0;

            // Each detail row is joined to its stock row to get the name. The stock row comes from
            // the source depot, or from the target depot when KAYNAKDEPO is empty. Because
            // D.KAYNAKDEPO must also equal depoKodu, the target-depot case only applies when
            // depoKodu itself is "".
            string sql = "SELECT D.*,S.STOKADI FROM DATDETAY D, ARACSTOK S WHERE S.STOKKODU=D.STOKKODU AND D.EVRAKSERI='" + evrakSeri + "' AND D.EVRAKSIRA='" + evrakSira + "' AND D.KAYNAKDEPO='" + depoKodu + "' AND (S.DEPOKODU=D.KAYNAKDEPO OR (D.KAYNAKDEPO='' AND S.DEPOKODU=D.HEDEFDEPO))";
            string evrakDizin = frmGiris.evrakDizin;
            string mesaj = "";


            if (!Directory.Exists(evrakDizin))
            {
                Directory.CreateDirectory(evrakDizin);
            }
            // The file name is appended straight onto frmGiris.evrakDizin, so that setting has to
            // end with a path separator. An older file for the same series and sequence is deleted
            // first so that the slip starts from scratch.
            evrakDizin = evrakDizin + evrakSeri + "-" + evrakSira + ".txt";
            if (File.Exists(evrakDizin))
            {
                File.Delete(evrakDizin);
            }
            // The writer is opened outside both try blocks so that the second block can still
            // close and print the file after the row-building block has failed. It writes in the
            // system's default ANSI encoding.
            TextWriter writer = new StreamWriter(evrakDizin, false, System.Text.Encoding.Default);
            // Each header line passes through satir and then turkcelestir, so it is exactly sutun
            // characters long and contains no Turkish letters.
            writer.WriteLine(turkcelestir(satir(" DEPOLAR ARASI TRANSFER FISI ", sutun)));
            writer.WriteLine(turkcelestir(satir("                                    Seri/Sıra : " + evrakSeri + "-" + evrakSira, sutun)));
            writer.WriteLine(turkcelestir(satir("                                    Tarih     : " + String.Format("{0:dd.MM.yyyy}", tarih), sutun)));
            writer.WriteLine(turkcelestir(satir("                                    Saat      : " + String.Format("{0:HH:mm}", tarih), sutun)));
            writer.WriteLine(turkcelestir(satir(" Kaynak Depo : " + kaynakDepoAdi, sutun)));
            writer.WriteLine(turkcelestir(satir(" Hedef Depo  : " + HedefDepoAdi, sutun)));
            writer.WriteLine(turkcelestir(satir("", sutun)));
            writer.WriteLine(turkcelestir(satir(" STKOD STOK ADI                       MIKTAR BIRIM     TUTAR", sutun)));

            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);

            try
            {
                conn.Open();
                string _stokKodu;
                string _stokAdi;
                string _stokMiktari, _stokMiktari1;
                string _stokBirimKodu;
                string _stokTutari, _stokTutari1;

                SqlCeCommand _cmd = new SqlCeCommand(sql, conn);
                SqlCeDataReader _dr = _cmd.ExecuteReader();
                while (_dr.Read())
                {
                    // The row layout is code (5), name (29), quantity (7, right-aligned), unit (6)
                    // and amount (8, right-aligned), each column preceded by one space:
                    // 1+5+1+29+1+7+1+6+1+8 = 60 characters before satir cuts the line to sutun.
                    _stokKodu = (_dr["STOKKODU"].ToString() + bosluk(5)).Substring(0, 5);
                    // The name is padded to 30 characters but cut to 29, so the one-space gap
                    // before the quantity always remains.
                    _stokAdi = (_dr["STOKADI"].ToString() + bosluk(30)).Substring(0, 29);
                    // A numeric MIKTAR is formatted with two decimals. When the column text is
                    // empty, the fallback formats the string "0", and String.Format leaves a
                    // string argument as "0" because numeric format patterns apply only to
                    // numbers.
                    _stokMiktari = (_dr["MIKTAR"].ToString() != "") ? String.Format("{0:0.00}", _dr["MIKTAR"]) : String.Format("{0:0.00}", "0");
                    // Right-aligns the quantity in 7 characters: "12.50" gets two leading spaces.
                    // Values of 7 or more characters get no padding and widen the line.
                    _stokMiktari1 = bosluk(7 - _stokMiktari.Length) + _stokMiktari;
                    _stokBirimKodu = (_dr["BIRIMKODU"].ToString() + bosluk(6)).Substring(0, 6);
                    _stokTutari = (_dr["ARATOPLAM"].ToString() != "") ? String.Format("{0:0.00}", _dr["ARATOPLAM"]) : String.Format("{0:0.00}", "0");
                    _stokTutari1 = bosluk(8 - _stokTutari.Length) + _stokTutari;

                    writer.WriteLine(turkcelestir(satir(" " + _stokKodu + " " + _stokAdi + " " + _stokMiktari1 + " " + _stokBirimKodu + " " + _stokTutari1, sutun)));

                    // Empty or unparsable totals throw here. The catch then shows a message, and
                    // the slip is printed without the remaining rows and without the total lines.
                    toplamAraToplam += float.Parse(_dr["ARATOPLAM"].ToString());
                    toplamKDVToplami += float.Parse(_dr["KDVTOPLAMI"].ToString());
                    toplamGenelToplam += float.Parse(_dr["GENELTOPLAM"].ToString());
                }
                _dr.Close();
                // One space followed by sutun dashes, cut back to sutun, gives a rule that is
                // indented by one character.
                writer.WriteLine(satir(bosluk(1) + boslukChar('-', sutun), sutun));

                // Sums quantities per unit for every DATDETAY row of the series and sequence.
                // Unlike the row query, it has no depot condition and no stock join, so these
                // totals can include rows that were not listed above.
                string sorguToplam = "SELECT SUM(MIKTAR) AS TOPLAMMIKTAR, BIRIMKODU FROM DATDETAY WHERE EVRAKSERI='" + evrakSeri + "' AND EVRAKSIRA='" + evrakSira + "' GROUP BY BIRIMKODU";
                SqlCeCommand cmdToplam = new SqlCeCommand(sorguToplam, conn);
                _dr = cmdToplam.ExecuteReader();
                while (_dr.Read())
                {
                    mesaj += turkcelestir(" " + _dr["BIRIMKODU"].ToString() + ": " + _dr["TOPLAMMIKTAR"].ToString() + "  ");
                }
                _dr.Close();
                conn.Close();
                // Padding with twice sutun spaces lets both fixed-width Substrings below succeed.
                // With sutun 40 and mesaj " KG: 12  ", the first line holds that text and the
                // second line is blank. Text beyond 2 × sutun characters is dropped.
                mesaj += bosluk(sutun * 2);

                writer.WriteLine(mesaj.Substring(0, sutun));
                writer.WriteLine(mesaj.Substring(sutun, sutun));

                // The labels are sized so that all three amounts end at column 60. The indents are
                // 32 + 13 for "ARA TOPLAM : " and "KDV TOPLAM : ", and 30 + 15 for "GENEL TOPLAM :
                // ". Each amount is right-aligned in 15 characters and cut to 15 if it is longer.
                writer.WriteLine(satir(bosluk(32) + "ARA TOPLAM : " + (bosluk(15 - String.Format("{0:0.00}", toplamAraToplam).Length) + String.Format("{0:0.00}", toplamAraToplam)).Substring(0, 15), sutun));
                writer.WriteLine(satir(bosluk(32) + "KDV TOPLAM : " + (bosluk(15 - String.Format("{0:0.00}", toplamKDVToplami).Length) + String.Format("{0:0.00}", toplamKDVToplami)).Substring(0, 15), sutun));
                writer.WriteLine(satir(bosluk(30) + "GENEL TOPLAM : " + (bosluk(15 - String.Format("{0:0.00}", toplamGenelToplam).Length) + String.Format("{0:0.00}", toplamGenelToplam)).Substring(0, 15), sutun));
            }
            catch (Exception hata)
            {
                // Any error while building the rows ends up here. After the message, execution
                // still continues into the block below, which finishes the partial file and prints
                // it.
                conn.Close();
                sonuc = false;
                MessageBox.Show("Satırlar oluşturulurken hata! Açıklama : " + hata.Message.ToString(), "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }

            try
            {
                // The blank lines at the end advance the paper after the last printed line.
                writer.WriteLine(satir("", sutun)); 
                writer.WriteLine(satir("", sutun));
                writer.WriteLine(satir("", sutun));
                writer.WriteLine(satir("", sutun));
                writer.WriteLine(satir("", sutun));
                writer.WriteLine(satir("", sutun));
                writer.WriteLine(satir("", sutun));
                writer.WriteLine(satir("", sutun));
                writer.WriteLine(satir("", sutun));

                // The file has to be closed before printing so that its full contents are on disk
                // when the printer routine reads the path.
                writer.Close();
                writer = null;

                clsYazdir yazdir = new clsYazdir();
                // The yazdirmaTipi codes "0" to "3" choose the clsYazdir routine. Any other code
                // prints nothing, yet still returns true.
                if (yazdirmaTipi == "0")
                {
                    yazdir.direkYazdir0(comPort, evrakDizin, sutun);
                }
                else if (yazdirmaTipi == "1")
                {
                    yazdir.direkYazdir1(comPort, evrakDizin, sutun);
                }
                else if (yazdirmaTipi == "2")
                {
                    yazdir.direkYazdir2(comPort, evrakDizin, sutun);
                }
                else if (yazdirmaTipi == "3")
                {
                    yazdir.YazdirCasio(evrakDizin, comPort);
                }
                // Success means only that the chosen routine returned without throwing. Errors in
                // the row-building block do not change it.
                sonuc = true;
            }
            catch (Exception ex)
            {
                sonuc = false;
                MessageBox.Show("Yazıcı çıktısı alınamıyor! Açıklama : " + ex.Message.ToString(), "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            return sonuc;
        }

        /// <summary>
        /// Same transfer slip as depoTransferRuloYazdir, with a left-aligned header, no code column
        /// and no money totals. Instead of going through clsYazdir, the closed file is sent line by
        /// line straight to a serial port at 9600 baud.
        /// </summary>
        public static bool depoTransferRuloYazdirZEBRAMZ320(string evrakSeri, string evrakSira, string depoKodu, string hedefDepoKodu, DateTime tarih, int sutun, string comPort, string yazdirmaTipi, bool bosSatirlarSilinsinmi, string kaynakDepoAdi, string HedefDepoAdi)
        {
            bool sonuc = false;
            float toplamAraToplam = 0;
            float toplamKDVToplami = 0;
            float toplamGenelToplam = 0;

            string sql = "SELECT D.*,S.STOKADI FROM DATDETAY D, ARACSTOK S WHERE S.STOKKODU=D.STOKKODU AND D.EVRAKSERI='" + evrakSeri + "' AND D.EVRAKSIRA='" + evrakSira + "' AND D.KAYNAKDEPO='" + depoKodu + "' AND (S.DEPOKODU=D.KAYNAKDEPO OR (D.KAYNAKDEPO='' AND S.DEPOKODU=D.HEDEFDEPO))";
            string evrakDizin = frmGiris.evrakDizin;
            string mesaj = "";


            if (!Directory.Exists(evrakDizin))
            {
                Directory.CreateDirectory(evrakDizin);
            }
            evrakDizin = evrakDizin + evrakSeri + "-" + evrakSira + ".txt";
            if (File.Exists(evrakDizin))
            {
                File.Delete(evrakDizin);
            }
            TextWriter writer = new StreamWriter(evrakDizin, false, System.Text.Encoding.Default);
            writer.WriteLine(turkcelestir(satir(" DEPOLAR ARASI TRANSFER FISI ", sutun)));
            // The header fields are left-aligned here, while the other slip indents them to column
            // 36.
            writer.WriteLine(turkcelestir(satir(" Seri/Sira : " + evrakSeri + "-" + evrakSira, sutun)));
            writer.WriteLine(turkcelestir(satir(" Tarih     : " + String.Format("{0:dd.MM.yyyy}", tarih), sutun)));
            writer.WriteLine(turkcelestir(satir(" Saat      : " + String.Format("{0:HH:mm}", tarih), sutun)));
            writer.WriteLine(turkcelestir(satir(" Kaynak Depo : " + kaynakDepoAdi, sutun)));
            writer.WriteLine(turkcelestir(satir(" Hedef Depo  : " + HedefDepoAdi, sutun)));
            writer.WriteLine(turkcelestir(satir("", sutun)));
            writer.WriteLine(turkcelestir(satir(" Stok Adi                       Miktar Birim ", sutun)));

            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);

            try
            {
                conn.Open();
                string _stokKodu;
                string _stokAdi;
                string _stokMiktari, _stokMiktari1;
                string _stokBirimKodu;
                string _stokTutari, _stokTutari1;

                SqlCeCommand _cmd = new SqlCeCommand(sql, conn);
                SqlCeDataReader _dr = _cmd.ExecuteReader();
                while (_dr.Read())
                {
                    _stokKodu = (_dr["STOKKODU"].ToString() + bosluk(5)).Substring(0, 5);
                    _stokAdi = (_dr["STOKADI"].ToString() + bosluk(30)).Substring(0, 29);
                    _stokMiktari = (_dr["MIKTAR"].ToString() != "") ? String.Format("{0:0.00}", _dr["MIKTAR"]) : String.Format("{0:0.00}", "0");
                    _stokMiktari1 = bosluk(7 - _stokMiktari.Length) + _stokMiktari;
                    _stokBirimKodu = (_dr["BIRIMKODU"].ToString() + bosluk(6)).Substring(0, 6);
                    _stokTutari = (_dr["ARATOPLAM"].ToString() != "") ? String.Format("{0:0.00}", _dr["ARATOPLAM"]) : String.Format("{0:0.00}", "0");
                    _stokTutari1 = bosluk(8 - _stokTutari.Length) + _stokTutari;

                    // The row is name (29), quantity (7), unit (6) and amount (8), each with a
                    // leading space: 54 characters. With sutun below 54, satir cuts off the
                    // amount, and below 46 it also cuts into the unit.
                    writer.WriteLine(turkcelestir(satir(" " + _stokAdi + " " + _stokMiktari1 + " " + _stokBirimKodu + " " + _stokTutari1, sutun)));

                    toplamAraToplam += float.Parse(_dr["ARATOPLAM"].ToString());
                    toplamKDVToplami += float.Parse(_dr["KDVTOPLAMI"].ToString());
                    toplamGenelToplam += float.Parse(_dr["GENELTOPLAM"].ToString());
                }
                _dr.Close();
                writer.WriteLine(satir(bosluk(1) + boslukChar('-', sutun), sutun));

                string sorguToplam = "SELECT SUM(MIKTAR) AS TOPLAMMIKTAR, BIRIMKODU FROM DATDETAY WHERE EVRAKSERI='" + evrakSeri + "' AND EVRAKSIRA='" + evrakSira + "' GROUP BY BIRIMKODU";
                SqlCeCommand cmdToplam = new SqlCeCommand(sorguToplam, conn);
                _dr = cmdToplam.ExecuteReader();
                while (_dr.Read())
                {
                    mesaj += turkcelestir(" " + _dr["BIRIMKODU"].ToString() + ": " + _dr["TOPLAMMIKTAR"].ToString() + "  ");
                }
                _dr.Close();
                conn.Close();
                mesaj += bosluk(sutun * 2);

                writer.WriteLine(mesaj.Substring(0, sutun));
                // The money totals are still added up in the loop above, but this layout prints
                // only the per-unit quantity lines.
                writer.WriteLine(mesaj.Substring(sutun, sutun));
            }
            catch (Exception hata)
            {
                conn.Close();
                sonuc = false;
                MessageBox.Show("Satırlar oluşturulurken hata! Açıklama : " + hata.Message.ToString(), "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }

            try
            {
                // Four blank lines advance the paper here, fewer than the nine in the other
                // layout.
                writer.WriteLine(satir("", sutun));
                writer.WriteLine(satir("", sutun));
                writer.WriteLine(satir("", sutun));
                writer.WriteLine(satir("", sutun));

                writer.Close();
                writer = null;


                System.IO.Ports.SerialPort comBluetooth;

                // The port is set to 9600 baud, 8 data bits, no parity and one stop bit. If it
                // cannot be opened, the inner catch closes it and the method returns false without
                // a message.
                comBluetooth = new System.IO.Ports.SerialPort(comPort, 9600);
                comBluetooth.Parity = System.IO.Ports.Parity.None;
                comBluetooth.DataBits = 8;
                comBluetooth.StopBits = System.IO.Ports.StopBits.One;

                try
                {
                    // Long timeouts give the connection up to 15 seconds for each write while the
                    // slip is being sent.
                    comBluetooth.WriteTimeout = 15000;
                    comBluetooth.ReadTimeout = 15000;
                    if (!comBluetooth.IsOpen)
                    {
                        comBluetooth.Open();
                    }

                    // The file was written in the default ANSI encoding but is read back as UTF-8.
                    // For the ASCII text that turkcelestir and satir produce, both encodings give
                    // the same characters.
                    TextReader reader = new StreamReader(evrakDizin, System.Text.Encoding.UTF8);

                    string _yaziSatiri = "";
                    while ((_yaziSatiri = reader.ReadLine()) != null)
                    {
                        // Every line in the file was written through satir or a Substring of
                        // exactly sutun characters, so this call normally returns the line
                        // unchanged. The asterisk padding would only show on a shorter line.
                        comBluetooth.WriteLine(soldanOkuSolaDayali(_yaziSatiri, sutun));
                    }
                    reader.Close();
                    reader = null;

                    // The timeouts are shortened before Close, so the close step waits at most 1.5
                    // seconds.
                    comBluetooth.WriteTimeout = 1500;
                    comBluetooth.ReadTimeout = 1500;
                    if (comBluetooth.IsOpen)
                    {
                        comBluetooth.Close();
                    }
                    // The confirmation message appears after the last line has been written to the
                    // port. sonuc becomes true only on this path.
                    MessageBox.Show("Evrak Yazdırılıyor.");
                    sonuc = true;
                }
                catch
                {
                    // A port or file error is handled silently: the port is closed if it is open,
                    // and sonuc stays false.
                    if (comBluetooth.IsOpen)
                    {
                        comBluetooth.Close();
                    }

                }
            }
            catch (Exception ex)
            {
                sonuc = false;
                MessageBox.Show("Yazıcı çıktısı alınamıyor! Açıklama : " + ex.Message.ToString(), "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            return sonuc;
        }

        /// <summary>
        /// Returns exactly kacKarakterOlucak characters, filling with '*' when the text is shorter.
        /// For example, "ABC" with 5 gives "ABC**". The count may not exceed the text length plus
        /// the length of the appended asterisk run, or Substring throws.
        /// </summary>
        public static string soldanOkuSolaDayali(string gelenYazi, int kacKarakterOlucak)
        {
            string sonuc = "";
            gelenYazi += "***************************************************************************************************************************************************************";
            sonuc = gelenYazi.Substring(0, kacKarakterOlucak);
            return sonuc;
        }

        /// <summary>
        /// Prints a collection receipt for a customer. It reads the customer's title and tax
        /// details, computes the balance, and lists the customer's collection ledger rows dated
        /// today. The receipt is written to Tahsilat.txt in one of two layouts and sent to the
        /// printer twice. Any error closes the connection and the file and prints nothing, with no
        /// message.
        /// </summary>
        public static void chYazdir(string evrakSeri, string evrakSira, string evrakTipi, string musteriKodu, int maxStun, string comPort, string sablon, string yazdirmaTipi)
        {
            string musteriUnvani = "";
            string vergiDairesi = "";
            string vergiNumarasi = "";
            float bakiye = 0;

            int geverken = 0;
            string dimete = "";

            if (!Directory.Exists(frmGiris.ceSirketDbYol + "\\Evraklar\\"))
            {
                Directory.CreateDirectory(frmGiris.ceSirketDbYol + "\\Evraklar\\");
            }
            // The receipt always goes to the same Tahsilat.txt, so each call overwrites the
            // previous receipt.
            dimete = frmGiris.ceSirketDbYol + "\\Evraklar\\"

                + "\\Tahsilat.txt";


            // append is false, so the file is truncated on open.
            TextWriter writer = new StreamWriter(dimete, false, System.Text.Encoding.Default);

            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                //Müşteri bilgileri
                SqlCeCommand cmd = new SqlCeCommand("SELECT UNVAN, VERGIDAIRESI, VERGINUMARASI FROM MUSTERI WHERE MUSTERIKODU=@musteriKodu", conn);
                cmd.Parameters.AddWithValue("@musteriKodu", musteriKodu);
                SqlCeDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    musteriUnvani = dr["UNVAN"].ToString();
                    vergiDairesi = dr["VERGIDAIRESI"].ToString();
                    vergiNumarasi = dr["VERGINUMARASI"].ToString();
                    // The balance is computed only when the customer row exists. An unknown
                    // customer prints empty details and a balance of 0.
                    bakiye = bakiyeHesapla(musteriKodu);
                }
                dr.Close();
                conn.Close();

                // The connection is reopened for the collection query after the customer reader
                // was closed.
                conn.Open();
                //Tahsilatlar

                writer.WriteLine(bosluk(maxStun));
                writer.WriteLine(bosluk(maxStun));

                // The "ADP400" template uses 60-character lines with the date block indented 38.
                // Every other template uses 130-character lines indented 108. geverken holds the
                // width and is also the width passed to the printer.
                if (sablon == "ADP400")
                {

                    //SATIR
                    geverken = 60;

                    //Tarih satirlari
                    writer.WriteLine(bosluk(38) + "THS. TARIH: " + DateTime.Now.ToString("dd.MM.yyyy"));
                    writer.WriteLine(bosluk(38) + "THS. SAATI: " + DateTime.Now.ToString("HH:mm"));
                    writer.WriteLine(bosluk(38) + "EVRAK NO: " + evrakSeri + "-" + evrakSira);

                    //Müşteri bilgileri satırları
                    writer.WriteLine((musteriKodu + bosluk(geverken)).Substring(0, geverken));
                    // The customer code, title and tax lines are each padded or cut to exactly
                    // geverken characters.
                    writer.WriteLine((musteriUnvani + bosluk(geverken)).Substring(0, geverken));
                    writer.WriteLine((vergiDairesi + " / " + vergiNumarasi + bosluk(geverken)).Substring(0, geverken));
                    writer.WriteLine(bosluk(geverken));

                    //Tahsilat satırları
                    cmd = new SqlCeCommand("SELECT CH.MUSTERIKODU, M.UNVAN, " +
                    "CH.ACIKLAMA,CH.ALACAK AS TOPLAM,CH.KAYITZAMANI FROM CARIHAREKETLER CH, MUSTERI M WHERE CH.MUSTERIKODU=M.MUSTERIKODU AND CH.GELENMI<>'E' AND EVRAKTIPI='TAHSILAT' AND CH.HAREKETTURU='A' " +
                    "AND CH.MUSTERIKODU=@musteriKodu AND CH.TARIH='" + String.Format("{0:yyyy-MM-dd}", DateTime.Today) + "'", conn);
                    // The rows are filtered by customer, today's date written as yyyy-MM-dd,
                    // EVRAKTIPI TAHSILAT, HAREKETTURU 'A' and GELENMI not 'E'. evrakSeri and
                    // evrakSira are only printed and do not filter, so every collection the
                    // customer made today is listed.
                    cmd.Parameters.AddWithValue("@musteriKodu", musteriKodu);
                    double toplamTahsilat = 0;
                    dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        // The row layout is the description (10) and the amount right-aligned in
                        // 10. The amount is the column's own text, with no fixed number of
                        // decimals.
                        writer.WriteLine(" " + (dr["ACIKLAMA"].ToString() + bosluk(10)).Substring(0, 10) + " " + (bosluk(10 - dr["TOPLAM"].ToString().Length) + dr["TOPLAM"].ToString()).Substring(0, 10));
                        // An empty TOPLAM makes double.Parse throw. The catch then closes
                        // everything and no receipt is printed.
                        toplamTahsilat += double.Parse(dr["TOPLAM"].ToString());
                    }
                    dr.Close();
                    conn.Close();

                    //Toplam Satirlari

                    writer.WriteLine(bosluk(geverken));
                    // The total is right-aligned in 8 characters and cut to 8, so a longer figure
                    // loses its last characters: "123456.789" prints as "123456.7".
                    writer.WriteLine("TOPLAM TAHSILAT :" + (bosluk(8 - toplamTahsilat.ToString().Length) + toplamTahsilat.ToString()).Substring(0, 8));
                    //Borc
                    writer.WriteLine(("BAKIYENIZ: " + bakiye + bosluk(geverken)).Substring(0, geverken));



                    // Prints PlasiyerBilgileri.adi, padded or cut to the line width.
                    writer.WriteLine((PlasiyerBilgileri.adi + bosluk(geverken)).Substring(0, geverken));

                    // Blank lines at the end advance the paper after the receipt.
                    writer.WriteLine(bosluk(geverken));
                    writer.WriteLine(bosluk(geverken));
                    writer.WriteLine(bosluk(geverken));
                    writer.WriteLine(bosluk(geverken));
                    writer.WriteLine(bosluk(geverken));




                }
                else
                {
                    //SATIR
                    geverken = 130;

                    //Tarih satirlari
                    writer.WriteLine(bosluk(108) + "THS. TARIH: " + DateTime.Now.ToString("dd.MM.yyyy"));
                    writer.WriteLine(bosluk(108) + "THS. SAATI: " + DateTime.Now.ToString("HH:mm"));
                    writer.WriteLine(bosluk(108) + "EVRAK NO: " + evrakSeri + "-" + evrakSira);

                    //Müşteri bilgileri satırları
                    writer.WriteLine((musteriKodu + bosluk(geverken)).Substring(0, geverken));
                    writer.WriteLine((musteriUnvani + bosluk(geverken)).Substring(0, geverken));
                    writer.WriteLine((vergiDairesi + "/" + vergiNumarasi + bosluk(geverken)).Substring(0, geverken));
                    writer.WriteLine(bosluk(geverken));

                    //Tahsilat satırları
                    cmd = new SqlCeCommand("SELECT CH.MUSTERIKODU, M.UNVAN, " +
                    "CH.ACIKLAMA, CH.ACIKLAMA2,CH.ALACAK AS TOPLAM,CH.KAYITZAMANI FROM CARIHAREKETLER CH, MUSTERI M WHERE CH.MUSTERIKODU=M.MUSTERIKODU AND CH.GELENMI<>'E' AND EVRAKTIPI='TAHSILAT' AND CH.HAREKETTURU='A' " +
                    "AND CH.MUSTERIKODU=@musteriKodu AND CH.TARIH='" + String.Format("{0:yyyy-MM-dd}", DateTime.Today) + "'", conn);
                    cmd.Parameters.AddWithValue("@musteriKodu", musteriKodu);
                    double toplamTahsilat = 0;
                    dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        // The wide row is the description (10), six spaces, the second description
                        // (30), six spaces and the amount right-aligned in 15: 68 characters in a
                        // 130-character line.
                        writer.WriteLine(" " + (dr["ACIKLAMA"].ToString() + bosluk(10)).Substring(0, 10) + "      " + (dr["ACIKLAMA2"].ToString() + bosluk(30)).Substring(0, 30) + "      " + (bosluk(15 - dr["TOPLAM"].ToString().Length) + dr["TOPLAM"].ToString()).Substring(0, 15));

                        toplamTahsilat += double.Parse(dr["TOPLAM"].ToString());
                    }
                    dr.Close();
                    conn.Close();

                    //Toplam Satirlari

                    writer.WriteLine(bosluk(geverken));
                    // The total is right-aligned in 20 characters, then the whole line is padded
                    // or cut to geverken.
                    writer.WriteLine(("TOPLAM TAHSILAT :" + (bosluk(20 - toplamTahsilat.ToString().Length) + toplamTahsilat.ToString()).Substring(0, 20) + bosluk(geverken)).Substring(0, geverken));
                    //Borc
                    writer.WriteLine(("BAKIYENIZ: " + bakiye + bosluk(geverken)).Substring(0, geverken));

                    // Prints frmGiris.plasiyerKodu and the name after the label, within the line
                    // width.
                    writer.WriteLine(("TAHSILAT YAPAN : " + frmGiris.plasiyerKodu + " " + PlasiyerBilgileri.adi + bosluk(geverken)).Substring(0, geverken));

                    writer.WriteLine(bosluk(geverken));
                    writer.WriteLine(bosluk(geverken));
                    writer.WriteLine(bosluk(geverken));
                }
                // The writer is closed before printing so that the printer routines read a
                // complete file.
                writer.Close();

                clsYazdir yazdir = new clsYazdir();

                // Each branch calls its printer routine twice, producing two copies. An
                // unrecognised yazdirmaTipi prints nothing.
                if (yazdirmaTipi == "0")
                {
                    yazdir.direkYazdir0(comPort, dimete, geverken);
                    yazdir.direkYazdir0(comPort, dimete, geverken);
                }
                else if (yazdirmaTipi == "1")
                {
                    yazdir.direkYazdir1(comPort, dimete, geverken);
                    yazdir.direkYazdir1(comPort, dimete, geverken);
                }
                else if (yazdirmaTipi == "2")
                {
                    yazdir.direkYazdir2(comPort, dimete, geverken);
                    yazdir.direkYazdir2(comPort, dimete, geverken);
                }
                else if (yazdirmaTipi == "3")
                {
                    yazdir.YazdirCasio(dimete, comPort);
                    yazdir.YazdirCasio(dimete, comPort);
                }

            }
            catch
            {
                // Any failure lands here silently. The writer is closed so that the file handle is
                // released even when printing never started.
                conn.Close();
                writer.Close();
            }
        }

        /// <summary>
        /// Replaces null with "" so that every parameter gets a string value. Amounts and dates are
        /// therefore passed as text, and the database has to convert them to the column types.
        /// </summary>
        private static void parametreEkle(SqlCeCommand cmd, string ad, string deger)
        {
            cmd.Parameters.AddWithValue(ad, deger == null ? "" : deger);
        }

        /// <summary>
        /// Deletes a document's ledger rows by series, sequence and type, narrowed by description
        /// when one is given. It returns true whenever the statement runs, even if no row matched,
        /// and false on any exception.
        /// </summary>
        public static bool chSil(string evrakSeri, string evrakSira, string evrakTipi, string aciklama)
        {
            bool sonuc = false;
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            string evAc = "";
            // An empty aciklama removes the filter, so every row of that document and type is
            // deleted. A null aciklama passes this check, and parametreEkle then binds it as "",
            // which matches only rows with an empty ACIKLAMA.
            if (aciklama != "")
            {
                evAc = " AND ACIKLAMA=@aciklama";
            }
            try
            {
                conn.Open();
                SqlCeCommand cmd = new SqlCeCommand("DELETE FROM CARIHAREKETLER WHERE EVRAKSERI=@evrakSeri AND EVRAKSIRANO=@evrakSira AND EVRAKTIPI=@evrakTipi" + evAc, conn);
                parametreEkle(cmd, "@evrakSeri", evrakSeri);
                parametreEkle(cmd, "@evrakSira", evrakSira);
                parametreEkle(cmd, "@evrakTipi", evrakTipi);
                if (aciklama != "")
                {
                    parametreEkle(cmd, "@aciklama", aciklama);
                }
                cmd.ExecuteNonQuery();
                conn.Close();

                sonuc = true;
            }
            catch
            {
                conn.Close();
                sonuc = false;
            }
            return sonuc;
        }

        /// <summary>
        /// Saves one ledger row. chVarmi decides between an insert and an update keyed on series,
        /// sequence and description. Only SqlCeException is caught and turned into false. Several
        /// parameters, such as bakiye and id, are not written by either statement.
        /// </summary>
        public static bool chKaydet(string musteriKodu, DateTime tarih, DateTime vadetarihi, string fisno, string aciklama, float borc, float alacak, float bakiye, string hareketturu, float miktar, string plasiyerkodu, string doviztipi, float dovizkuru, float doviztutari, int iptal, int aktarildi, string evrakseri, string evraksira, string aciklama2, string kasaKodu, int portFoyNumarasi, string ozelKod, string kesideYeri, string banka, string sube, string cekNo, DateTime vade, string kefil, string krediKartNo, int id, string evrakTipi, string enlem, string boylam, string faturaEvrakSeri, string faturaEvrakSira, string normalIade)
        {
            bool sonuc = false;

            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            // chVarmi opens and closes its own connection before this method opens conn, so the
            // two never overlap.
            if (!chVarmi(evrakseri, evraksira, aciklama, evrakTipi, hareketturu))
            {
                try
                {
                    conn.Open();
                    string sql;
                    // GELENMI is fixed to 'H' and BAKIYE to 0 on insert. Because GELENMI is not
                    // 'E', chVarmi will find this row on the next save of the same document.
                    sql = "INSERT INTO CARIHAREKETLER (MUSTERIKODU, TARIH, VADETARIHI, FISNO, ACIKLAMA, ACIKLAMA2, BORC, ALACAK, EVRAKSERI, EVRAKSIRANO, HAREKETTURU, MIKTAR, PLASIYERKODU, DOVIZTIPI, DOVIZKURU, DOVIZTUTARI, KASAKODU, KAYITZAMANI, GUNCELLEMEZAMANI, PORTFOYNO, OZELKOD, IPTAL, AKTARILDI, KESIDEEDEN, BANKA, SUBE, CEKNO, VADE, KEFIL, KREDIKARTNO, EVRAKTIPI, GELENMI,ENLEM,BOYLAM,FATURAEVRAKSERI,FATURAEVRAKSIRA,NORMALIADE,BAKIYE) VALUES (@musteriKodu" +
                        ", @tarih, @vadeTarihi, @fisNo, @aciklama, @aciklama2, @borc, @alacak, @evrakSeri, @evrakSira, @hareketTuru, @miktar, @plasiyerKodu" +
                        ", @dovizTipi, @dovizKuru, @dovizTutari, @kasaKodu, @kayitZamani, @guncellemeZamani, @portfoyNo, @ozelKod, @iptal, @aktarildi" +
                        ", @kesideEden, @banka, @sube, @cekNo, @vade, @kefil, @krediKartNo, @evrakTipi, 'H', @enlem, @boylam, @faturaEvrakSeri, @faturaEvrakSira, @normalIade, 0" +
                        ")";
                    SqlCeCommand cmd = new SqlCeCommand(sql, conn);
                    parametreEkle(cmd, "@musteriKodu", musteriKodu);
                    parametreEkle(cmd, "@tarih", String.Format("{0:yyyy-MM-dd}", tarih));
                    parametreEkle(cmd, "@vadeTarihi", String.Format("{0:yyyy-MM-dd}", vadetarihi));
                    parametreEkle(cmd, "@fisNo", fisno);
                    parametreEkle(cmd, "@aciklama", aciklama);
                    parametreEkle(cmd, "@aciklama2", aciklama2);
                    // Amounts are written as text with four decimals in the current culture's
                    // format. For example, 12.5 becomes "12.5000", or "12,5000" where the comma is
                    // the decimal separator.
                    parametreEkle(cmd, "@borc", String.Format("{0:0.0000}", borc));
                    parametreEkle(cmd, "@alacak", String.Format("{0:0.0000}", alacak));
                    parametreEkle(cmd, "@evrakSeri", evrakseri);
                    parametreEkle(cmd, "@evrakSira", evraksira);
                    parametreEkle(cmd, "@hareketTuru", hareketturu);
                    parametreEkle(cmd, "@miktar", miktar.ToString());
                    // The insert takes the salesperson code from frmGiris.plasiyerKodu, while the
                    // update below writes the plasiyerkodu argument.
                    parametreEkle(cmd, "@plasiyerKodu", frmGiris.plasiyerKodu);
                    parametreEkle(cmd, "@dovizTipi", doviztipi);
                    parametreEkle(cmd, "@dovizKuru", String.Format("{0:0.0000}", dovizkuru));
                    parametreEkle(cmd, "@dovizTutari", String.Format("{0:0.0000}", doviztutari));
                    parametreEkle(cmd, "@kasaKodu", kasaKodu);
                    // Both the creation and the update timestamps are set to the current time.
                    parametreEkle(cmd, "@kayitZamani", String.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now));
                    parametreEkle(cmd, "@guncellemeZamani", String.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now));
                    parametreEkle(cmd, "@portfoyNo", portFoyNumarasi.ToString());
                    parametreEkle(cmd, "@ozelKod", ozelKod);
                    parametreEkle(cmd, "@iptal", iptal.ToString());
                    parametreEkle(cmd, "@aktarildi", aktarildi.ToString());
                    parametreEkle(cmd, "@kesideEden", kesideYeri);
                    parametreEkle(cmd, "@banka", banka);
                    parametreEkle(cmd, "@sube", sube);
                    parametreEkle(cmd, "@cekNo", cekNo);
                    parametreEkle(cmd, "@vade", String.Format("{0:yyyy-MM-dd}", vade));
                    parametreEkle(cmd, "@kefil", kefil);
                    parametreEkle(cmd, "@krediKartNo", krediKartNo);
                    parametreEkle(cmd, "@evrakTipi", evrakTipi);
                    parametreEkle(cmd, "@enlem", enlem);
                    parametreEkle(cmd, "@boylam", boylam);
                    parametreEkle(cmd, "@faturaEvrakSeri", faturaEvrakSeri);
                    parametreEkle(cmd, "@faturaEvrakSira", faturaEvrakSira);
                    parametreEkle(cmd, "@normalIade", normalIade);
                    cmd.ExecuteNonQuery();
                    conn.Close();

                    sonuc = true;
                }
                catch (SqlCeException)
                {
                    // Only database errors are converted to false. A different exception type
                    // propagates to the caller.
                    conn.Close();
                    sonuc = false;
                }
            }
            else
            {
                try
                {
                    conn.Open();
                    string sql;

                    // The update matches on series, sequence, description and type, but not on
                    // HAREKETTURU or GELENMI as chVarmi does. It can therefore also change rows
                    // that chVarmi did not count. ACIKLAMA, EVRAKTIPI, ENLEM, BOYLAM and the
                    // invoice link columns are left unchanged.
                    sql = "UPDATE CARIHAREKETLER SET MUSTERIKODU=@musteriKodu, TARIH=@tarih, VADETARIHI=@vadeTarihi, FISNO=@fisNo, ACIKLAMA2=@aciklama2" +
                    ", BORC=@borc, ALACAK=@alacak, HAREKETTURU=@hareketTuru, MIKTAR=@miktar, PLASIYERKODU=@plasiyerKodu, DOVIZTIPI=@dovizTipi" +
                    ", DOVIZKURU=@dovizKuru, DOVIZTUTARI=@dovizTutari, KASAKODU=@kasaKodu, KAYITZAMANI=@kayitZamani, GUNCELLEMEZAMANI=@guncellemeZamani, PORTFOYNO=@portfoyNo" +
                    ", OZELKOD=@ozelKod, IPTAL=@iptal, AKTARILDI=@aktarildi" +

                    ", KESIDEEDEN=@kesideEden, BANKA=@banka, SUBE=@sube, CEKNO=@cekNo, VADE=@vade, KEFIL=@kefil, KREDIKARTNO=@krediKartNo" +
                    ",NORMALIADE=@normalIade" +
                    " WHERE EVRAKSERI=@evrakSeri AND EVRAKSIRANO=@evrakSira AND ACIKLAMA=@aciklama AND EVRAKTIPI=@evrakTipi";
                    SqlCeCommand cmd = new SqlCeCommand(sql, conn);
                    parametreEkle(cmd, "@musteriKodu", musteriKodu);
                    parametreEkle(cmd, "@tarih", String.Format("{0:yyyy-MM-dd}", tarih));
                    parametreEkle(cmd, "@vadeTarihi", String.Format("{0:yyyy-MM-dd}", vadetarihi));
                    parametreEkle(cmd, "@fisNo", fisno);
                    parametreEkle(cmd, "@aciklama2", aciklama2);
                    parametreEkle(cmd, "@borc", String.Format("{0:0.0000}", borc));
                    parametreEkle(cmd, "@alacak", String.Format("{0:0.0000}", alacak));
                    parametreEkle(cmd, "@hareketTuru", hareketturu);
                    parametreEkle(cmd, "@miktar", miktar.ToString());
                    parametreEkle(cmd, "@plasiyerKodu", plasiyerkodu);
                    parametreEkle(cmd, "@dovizTipi", doviztipi);
                    parametreEkle(cmd, "@dovizKuru", String.Format("{0:0.0000}", dovizkuru));
                    parametreEkle(cmd, "@dovizTutari", String.Format("{0:0.0000}", doviztutari));
                    parametreEkle(cmd, "@kasaKodu", kasaKodu);
                    // KAYITZAMANI is overwritten with the current time here too, so after an
                    // update it no longer holds the original creation time.
                    parametreEkle(cmd, "@kayitZamani", String.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now));
                    parametreEkle(cmd, "@guncellemeZamani", String.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now));
                    parametreEkle(cmd, "@portfoyNo", portFoyNumarasi.ToString());
                    parametreEkle(cmd, "@ozelKod", ozelKod);
                    parametreEkle(cmd, "@iptal", iptal.ToString());
                    parametreEkle(cmd, "@aktarildi", aktarildi.ToString());
                    parametreEkle(cmd, "@kesideEden", kesideYeri);
                    parametreEkle(cmd, "@banka", banka);
                    parametreEkle(cmd, "@sube", sube);
                    parametreEkle(cmd, "@cekNo", cekNo);
                    parametreEkle(cmd, "@vade", String.Format("{0:yyyy-MM-dd}", vade));
                    parametreEkle(cmd, "@kefil", kefil);
                    parametreEkle(cmd, "@krediKartNo", krediKartNo);
                    parametreEkle(cmd, "@normalIade", normalIade);
                    parametreEkle(cmd, "@evrakSeri", evrakseri);
                    parametreEkle(cmd, "@evrakSira", evraksira);
                    parametreEkle(cmd, "@aciklama", aciklama);
                    parametreEkle(cmd, "@evrakTipi", evrakTipi);
                    cmd.ExecuteNonQuery();
                    conn.Close();

                    sonuc = true;
                }
                catch (SqlCeException)
                {
                    conn.Close();
                    sonuc = false;
                }
            }
            return sonuc;
        }

        /// <summary>
        /// Fills a ListView from a query supplied by the caller. The query must return the columns
        /// STOKKODU, STOKADI, MIKTAR, USTBIRIMKODU, FIYAT and a boolean KDVDAHIL, which is shown as
        /// DAHIL or HARIC.
        /// </summary>
        public static void stokListele(string sql, ListView lvListeStok)
        {
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                SqlCeCommand cmd = new SqlCeCommand(sql, conn);
                SqlCeDataReader dr = cmd.ExecuteReader();
                // The list is cleared only after the query has started, so a failing query leaves
                // the old items in place.
                lvListeStok.Items.Clear();
                while (dr.Read())
                {
                    // DoEvents on each row keeps the form responsive while a long list loads, but
                    // it also lets other UI events run in the middle of the fill.
                    Application.DoEvents();
                    ListViewItem lvi = new ListViewItem();
                    lvi.Text = dr["STOKKODU"].ToString();
                    lvi.SubItems.Add(dr["STOKADI"].ToString());
                    lvi.SubItems.Add(dr["MIKTAR"].ToString());
                    lvi.SubItems.Add(dr["USTBIRIMKODU"].ToString());
                    lvi.SubItems.Add(dr["FIYAT"].ToString());
                    // The direct cast requires KDVDAHIL to be a non-null bit. A DBNull throws
                    // InvalidCastException, which the SqlCeException catch does not handle.
                    if ((bool)dr["KDVDAHIL"])
                    {
                        lvi.SubItems.Add("DAHIL");
                    }
                    else
                    {
                        lvi.SubItems.Add("HARIC");
                    }
                    lvListeStok.Items.Add(lvi);
                }
                dr.Close();
                conn.Close();
            }
            catch (SqlCeException hata)
            {
                // Only SqlCeException is caught here, and it is reported with a message box.
                MessageBox.Show("STOKKODU Listeleme Hatası " + hata.Message.ToString());
            }
        }

        /// <summary>
        /// Shows the unit's conversion factor as "PAY / PAYDA" in the label, for example "12 / 1".
        /// When no row matches, the label keeps its previous text.
        /// </summary>
        public static void cevrimYaz(string stokKodu, string birimKodu, Label lblPayPayda)
        {
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                string sql = "SELECT TOP(1) PAY,PAYDA FROM BIRIMLER WHERE STOKKODU=@stokKodu AND BIRIMKODU=@birimKodu";
                SqlCeCommand cmd = new SqlCeCommand(sql, conn);
                cmd.Parameters.AddWithValue("@stokKodu", stokKodu);
                cmd.Parameters.AddWithValue("@birimKodu", birimKodu);
                SqlCeDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    lblPayPayda.Text = dr["PAY"].ToString() + " / " + dr["PAYDA"].ToString();
                }
                dr.Close();
                conn.Close();
            }
            catch
            {
                conn.Close();
                // Any error replaces the label text with "HATA!" so that the user sees the lookup
                // failed.
                lblPayPayda.Text = "HATA!";
            }
        }

        /// <summary>
        /// Builds and runs one UPDATE on ARACSTOK for a stock and depot. For normal movements, the
        /// caller computes the new MIKTAR and passes it in aractakiMiktar. For returns, the columns
        /// are changed by relative amounts. When evrakSiliniyormu is true, the return cases apply
        /// the opposite sign so that deleting a document undoes its effect.
        /// </summary>
        public static void aracStokgundanDusYadaEkle(string stokKodu, double aractakiMiktar, string depoKodu, string bireBirmi, string normalIade, string alisSatisTipi, double iadeMiktar, double birebirMiktar, bool evrakSiliniyormu, double eklenenMiktar, string evrakTipi)
        {
            string sql = "";

            string sqlYuklenenMiktar = "";
            string sqlYuklenenMiktarTers = "";
            // Only DEPOTRANSFER documents also change YUKLENENMIKTAR. With eklenenMiktar 3, the
            // two fragments are ",YUKLENENMIKTAR=(YUKLENENMIKTAR+3)" and the same with a minus.
            // InvariantCulture keeps a dot as the decimal mark in the SQL text.
            if (evrakTipi == "DEPOTRANSFER")
            {
                sqlYuklenenMiktar = ",YUKLENENMIKTAR=(YUKLENENMIKTAR+" + eklenenMiktar.ToString(CultureInfo.InvariantCulture) + ")";
                sqlYuklenenMiktarTers = ",YUKLENENMIKTAR=(YUKLENENMIKTAR-" + eklenenMiktar.ToString(CultureInfo.InvariantCulture) + ")";
            }

            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                // On save, a normal sale lowers YUKLENENMIKTAR and a normal purchase raises it. A
                // sale return lowers IADEMIKTAR and a purchase return raises it. When bireBirmi is
                // not "0", MIKTAR and BIREBIR are moved by birebirMiktar as well.
                if (!evrakSiliniyormu)
                {
                    if (normalIade == "NORMAL" && alisSatisTipi == "SATIS")
                    {
                        // MIKTAR is set to the absolute value supplied by the caller, not changed
                        // relative to its stored value. A wrong aractakiMiktar therefore
                        // overwrites the stored stock.
                        sql = "UPDATE ARACSTOK SET MIKTAR=(" + aractakiMiktar.ToString(CultureInfo.InvariantCulture) + ")" + sqlYuklenenMiktarTers + " WHERE STOKKODU='" + stokKodu + "' AND DEPOKODU='" + depoKodu + "'";
                    }
                    else if (normalIade == "NORMAL" && alisSatisTipi == "ALIS")
                    {
                        sql = "UPDATE ARACSTOK SET MIKTAR=(" + aractakiMiktar.ToString(CultureInfo.InvariantCulture) + ") " + sqlYuklenenMiktar + " WHERE STOKKODU='" + stokKodu + "' AND DEPOKODU='" + depoKodu + "'";
                    }
                    else if (normalIade == "IADE" && alisSatisTipi == "SATIS")
                    {
                        // A sale return with bireBirmi "0" changes only IADEMIKTAR. Otherwise
                        // MIKTAR, IADEMIKTAR and BIREBIR all drop: with iade 2 and birebir 1,
                        // IADEMIKTAR falls by 2 and MIKTAR and BIREBIR each fall by 1.
                        if (bireBirmi == "0")
                        {
                            sql = "UPDATE ARACSTOK SET IADEMIKTAR=(IADEMIKTAR-" + iadeMiktar.ToString(CultureInfo.InvariantCulture) + ") WHERE STOKKODU='" + stokKodu + "' AND DEPOKODU='" + depoKodu + "'";
                        }
                        else
                        {
                            sql = "UPDATE ARACSTOK SET MIKTAR=(MIKTAR-" + birebirMiktar.ToString(CultureInfo.InvariantCulture) + "),IADEMIKTAR=(IADEMIKTAR-" + iadeMiktar.ToString(CultureInfo.InvariantCulture) + "),BIREBIR=(BIREBIR-" + birebirMiktar.ToString(CultureInfo.InvariantCulture) + ") WHERE STOKKODU='" + stokKodu + "' AND DEPOKODU='" + depoKodu + "'";
                        }
                    }
                    else if (normalIade == "IADE" && alisSatisTipi == "ALIS")
                    {
                        // A purchase return raises IADEMIKTAR and, when bireBirmi is not "0", also
                        // raises BIREBIR while lowering MIKTAR by birebirMiktar.
                        if (bireBirmi == "0")
                        {
                            sql = "UPDATE ARACSTOK SET IADEMIKTAR=(IADEMIKTAR+" + iadeMiktar.ToString(CultureInfo.InvariantCulture) + ") WHERE STOKKODU='" + stokKodu + "' AND DEPOKODU='" + depoKodu + "'";
                        }
                        else
                        {
                            sql = "UPDATE ARACSTOK SET MIKTAR=(MIKTAR-" + birebirMiktar.ToString(CultureInfo.InvariantCulture) + "),IADEMIKTAR=(IADEMIKTAR+" + iadeMiktar.ToString(CultureInfo.InvariantCulture) + "),BIREBIR=(BIREBIR+" + birebirMiktar.ToString(CultureInfo.InvariantCulture) + ") WHERE STOKKODU='" + stokKodu + "' AND DEPOKODU='" + depoKodu + "'";
                        }
                    }
                }
                else
                {
                    // When a document is deleted, the normal cases are the same as on save,
                    // because the caller supplies the restored MIKTAR. Each return case applies
                    // the exact opposite of its save-time change, so a save followed by a delete
                    // cancels out.
                    if (normalIade == "NORMAL" && alisSatisTipi == "SATIS")
                    {
                        sql = "UPDATE ARACSTOK SET MIKTAR=(" + aractakiMiktar.ToString(CultureInfo.InvariantCulture) + ")" + sqlYuklenenMiktarTers + " WHERE STOKKODU='" + stokKodu + "' AND DEPOKODU='" + depoKodu + "'";
                    }
                    else if (normalIade == "NORMAL" && alisSatisTipi == "ALIS")
                    {
                        sql = "UPDATE ARACSTOK SET MIKTAR=(" + aractakiMiktar.ToString(CultureInfo.InvariantCulture) + ") " + sqlYuklenenMiktar + " WHERE STOKKODU='" + stokKodu + "' AND DEPOKODU='" + depoKodu + "'";
                    }
                    else if (normalIade == "IADE" && alisSatisTipi == "SATIS")
                    {
                        if (bireBirmi == "0")
                        {
                            sql = "UPDATE ARACSTOK SET IADEMIKTAR=(IADEMIKTAR+" + iadeMiktar.ToString(CultureInfo.InvariantCulture) + ") WHERE STOKKODU='" + stokKodu + "' AND DEPOKODU='" + depoKodu + "'";
                        }
                        else
                        {
                            sql = "UPDATE ARACSTOK SET MIKTAR=(MIKTAR+" + birebirMiktar.ToString(CultureInfo.InvariantCulture) + "),IADEMIKTAR=(IADEMIKTAR+" + iadeMiktar.ToString(CultureInfo.InvariantCulture) + "),BIREBIR=(BIREBIR+" + birebirMiktar.ToString(CultureInfo.InvariantCulture) + ") WHERE STOKKODU='" + stokKodu + "' AND DEPOKODU='" + depoKodu + "'";
                        }
                    }
                    else if (normalIade == "IADE" && alisSatisTipi == "ALIS")
                    {
                        if (bireBirmi == "0")
                        {
                            sql = "UPDATE ARACSTOK SET IADEMIKTAR=(IADEMIKTAR-" + iadeMiktar.ToString(CultureInfo.InvariantCulture) + ") WHERE STOKKODU='" + stokKodu + "' AND DEPOKODU='" + depoKodu + "'";
                        }
                        else
                        {
                            sql = "UPDATE ARACSTOK SET MIKTAR=(MIKTAR+" + birebirMiktar.ToString(CultureInfo.InvariantCulture) + "),IADEMIKTAR=(IADEMIKTAR-" + iadeMiktar.ToString(CultureInfo.InvariantCulture) + "),BIREBIR=(BIREBIR-" + birebirMiktar.ToString(CultureInfo.InvariantCulture) + ") WHERE STOKKODU='" + stokKodu + "' AND DEPOKODU='" + depoKodu + "'";
                        }
                    }
                }

                // When normalIade or alisSatisTipi matches none of the cases, sql stays empty. The
                // command then fails, and the catch shows the stock warning message.
                SqlCeCommand cmd = new SqlCeCommand(sql, conn);
                cmd.ExecuteNonQuery();
                conn.Close();
            }
            catch
            {
                conn.Close();
                MessageBox.Show("Stok verilerine erişilirken hata oluştu!\nLütfen işleminiz bittikten sonra stoklarınızı kontrol ediniz", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// With bireBirmi "0", MIKTAR is set to the given value, as a quoted literal. Otherwise the
        /// value is added to BIREBIR. Errors only show a warning, and the caller is not told about
        /// them.
        /// </summary>
        public static void aracStokgunaEkle(string stokKodu, float miktar, string depoKodu, string bireBirmi)
        {
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                string sql = "";
                if (bireBirmi == "0")
                {
                    sql = "UPDATE ARACSTOK SET MIKTAR='" + miktar.ToString(CultureInfo.InvariantCulture) + "' WHERE STOKKODU='" + stokKodu + "' AND DEPOKODU='" + depoKodu + "'";
                }
                else
                {
                    sql = "UPDATE ARACSTOK SET BIREBIR=(BIREBIR+" + miktar.ToString(CultureInfo.InvariantCulture) + ") WHERE STOKKODU='" + stokKodu + "' AND DEPOKODU='" + depoKodu + "'";
                }
                SqlCeCommand cmd = new SqlCeCommand(sql, conn);
                cmd.ExecuteNonQuery();
                conn.Close();
            }
            catch
            {
                conn.Close();
                MessageBox.Show("Stok verilerine erişilirken hata oluştu!\nLütfen işleminiz bittikten sonra stoklarınızı kontrol ediniz", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Adds up a document's detail rows into five totals in this order: undiscounted subtotal
        /// (SUM of BIRIMFIYAT × MIKTAR), line discounts, subtotal, VAT and grand total. For
        /// example, two rows of 3 × 10 and 2 × 5 give an undiscounted subtotal of 40.
        /// </summary>
        public static float[] dipToplamDetaydanHesapla(string evrakSeri, string evrakSira, string tipi, string evrakTipi, string gelenTabloDetay, string normalIade)
        {
            float[] dipToplamlar = new float[5];
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                string sql = "SELECT SUM(BIRIMFIYAT*MIKTAR) AS ISKONTOSUZARATOPLAM, SUM(ISKONTOTOPLAMI) AS SATIRISKONTOTOPLAMI, SUM(ARATOPLAM) AS ARATOPLAM, SUM(KDVTOPLAMI) AS KDVTOPLAMI, SUM(GENELTOPLAM) AS GENELTOPLAM FROM " + gelenTabloDetay;
                // Rows with STOKKODU '0' and cancelled rows (IPTAL not 0) are left out. The
                // filters also cover kind, document type and the normal/return flag, so sales and
                // returns are totalled separately.
                sql = sql + " WHERE STOKKODU<>'0' AND EVRAKSERI='" + evrakSeri + "' AND EVRAKSIRA='" + evrakSira + "' AND TIPI='" + tipi + "' AND EVRAKTIPI='" + evrakTipi + "' AND NORMALIADE='" + normalIade + "' AND IPTAL=0";

                SqlCeCommand cmd = new SqlCeCommand(sql, conn);
                SqlCeDataReader dr = cmd.ExecuteReader();

                float isk = 0;
                float satIsk = 0;
                float ara = 0;
                float kdv = 0;
                float gen = 0;
                if (dr.Read())
                {
                    isk = _float.Parse(dr["ISKONTOSUZARATOPLAM"]);
                    satIsk = _float.Parse(dr["SATIRISKONTOTOPLAMI"]);
                    ara = _float.Parse(dr["ARATOPLAM"]);
                    kdv = _float.Parse(dr["KDVTOPLAMI"]);
                    gen = _float.Parse(dr["GENELTOPLAM"]);
                }
                dr.Close();
                conn.Close();
                // The first five slots follow the same order as dipToplamMasterdanHesapla, so
                // callers can use index 0 to 4 the same way for either source.
                dipToplamlar[0] = isk;
                dipToplamlar[1] = satIsk;
                dipToplamlar[2] = ara;
                dipToplamlar[3] = kdv;
                dipToplamlar[4] = gen;
                return dipToplamlar;
            }
            catch
            {
                conn.Close();
                // On any failure the method returns a new array of five zeros rather than a partly
                // filled one.
                float[] dipToplamlarBosluk = new float[5];
                return dipToplamlarBosluk;
            }
        }

        /// <summary>
        /// Reads the stored totals of the first matching master row into seven slots. Slots 0 to 4
        /// match dipToplamDetaydanHesapla, and slots 5 and 6 hold the undiscounted VAT and grand
        /// total. Any failure returns seven zeros.
        /// </summary>
        public static float[] dipToplamMasterdanHesapla(string evrakSeri, string evrakSira, string tipi, string evrakTipi, string gelenTabloMaster, string normalIade)
        {
            float[] dipToplamlar = new float[7];
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                string sql = "SELECT TOP(1)  URUNISKONTOSUTOPLAMI AS SATIRISKONTOTOPLAMI, ARATOPLAM, KDVTUTARI, GENELTOPLAM, ISKONTOSUZARATOPLAM, ISKONTOSUZKDVTUTARI, ISKONTOSUZGENELTOPLAM FROM " + gelenTabloMaster;
                sql = sql + " WHERE STOKKODU<>'0' AND EVRAKSERI='" + evrakSeri + "' AND EVRAKSIRA='" + evrakSira + "' AND TIPI='" + tipi + "' AND EVRAKTIPI='" + evrakTipi + "' AND NORMALIADE='" + normalIade + "' AND IPTAL=0";

                SqlCeCommand cmd = new SqlCeCommand(sql, conn);
                SqlCeDataReader dr = cmd.ExecuteReader();

                float satIsk = 0;
                float ara = 0;
                float kdv = 0;
                float gen = 0;
                float iskSuzAra = 0;
                float iskSuzKdv = 0;
                float iskSuzGen = 0;
                if (dr.Read())
                {
                    iskSuzAra = _float.Parse(dr["ISKONTOSUZARATOPLAM"]);
                    satIsk = _float.Parse(dr["SATIRISKONTOTOPLAMI"]);
                    ara = _float.Parse(dr["ARATOPLAM"]);
                    kdv = _float.Parse(dr["KDVTUTARI"]);
                    gen = _float.Parse(dr["GENELTOPLAM"]);
                    iskSuzKdv = _float.Parse(dr["ISKONTOSUZKDVTUTARI"]);
                    iskSuzGen = _float.Parse(dr["ISKONTOSUZGENELTOPLAM"]);
                }
                dr.Close();
                conn.Close();
                // URUNISKONTOSUTOPLAMI, aliased in the query as SATIRISKONTOTOPLAMI, goes into
                // slot 1, and KDVTUTARI goes into slot 3.
                dipToplamlar[0] = iskSuzAra;
                dipToplamlar[1] = satIsk;
                dipToplamlar[2] = ara;
                dipToplamlar[3] = kdv;
                dipToplamlar[4] = gen;

                dipToplamlar[5] = iskSuzKdv;
                dipToplamlar[6] = iskSuzGen;

                return dipToplamlar;
            }
            catch
            {
                conn.Close();
                float[] dipToplamlarBosluk = new float[7];
                return dipToplamlarBosluk;
            }
        }

        /// <summary>
        /// Sums the VAT of a document's lines at one VAT rate, for a customer. It returns 0 when
        /// nothing matches, when the sum is NULL, or on any error.
        /// </summary>
        public static float siparisKDVToplamiOranaGore(string musteriKodu, string evrakSeri, string evrakSira, float kdvOrani, string gelenTabloDetay, string gelenTabloMaster)
        {

            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                string sql = "";
                // For DATDETAY, only rate, document and customer filter the rows. Other detail
                // tables also require SATIRTIPI 'STOK' and IPTAL=0.
                if (gelenTabloDetay == "DATDETAY")
                {
                    // kdvOrani is written into the SQL text through the float's default string
                    // form, so 18 becomes "18" and the comparison is numeric.
                    sql = "SELECT TOP(1) SUM(KDVTOPLAMI) AS TOPLAM FROM DATDETAY WHERE KDVORANI=" + kdvOrani + " AND EVRAKSERI='" + evrakSeri + "' AND EVRAKSIRA='" + evrakSira + "' AND MUSTERIKODU='" + musteriKodu + "'";

                }
                else
                {
                    sql = "SELECT TOP(1)  SUM(KDVTOPLAMI) AS TOPLAM FROM " + gelenTabloDetay + " WHERE  SATIRTIPI='STOK' AND KDVORANI=" + kdvOrani + " AND EVRAKSERI='" + evrakSeri + "' AND EVRAKSIRA='" + evrakSira + "' AND IPTAL=0 AND MUSTERIKODU='" + musteriKodu + "'";
                }
                SqlCeCommand cmd = new SqlCeCommand(sql, conn);
                SqlCeDataReader dr = cmd.ExecuteReader();
                float toplam = 0;
                if (dr.Read())
                {
                    // An aggregate over no rows still returns one row whose value is NULL, which
                    // ToString turns into "". That case is treated as 0.
                    if (dr["TOPLAM"].ToString() == "")
                    {
                        toplam = 0;
                    }
                    else
                    {
                        toplam = float.Parse(dr["TOPLAM"].ToString());
                    }
                }
                else
                {
                    toplam = 0;
                }

                dr.Close();
                conn.Close();
                return toplam;
            }
            catch
            {
                conn.Close();
                return 0;
            }
        }

        /// <summary>
        /// The customer's balance is the sum of BORC minus ALACAK over rows that are not cancelled.
        /// For example, a debit of 100 and credits of 30 and 50 give 20, and a negative result
        /// means more has been credited than debited. Errors return 0, which looks the same as a
        /// balanced account.
        /// </summary>
        public static float bakiyeHesapla(string musteriKodu)
        {
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                // IPTAL is compared to the text '0', so rows whose value converts to zero count
                // and cancelled rows do not.
                string sql = "SELECT TOP(1)  SUM(BORC-ALACAK) AS TOPLAM FROM CARIHAREKETLER WHERE MUSTERIKODU=@musteriKodu AND IPTAL='0'";
                SqlCeCommand cmd = new SqlCeCommand(sql, conn);
                cmd.Parameters.AddWithValue("@musteriKodu", musteriKodu);
                SqlCeDataReader dr = cmd.ExecuteReader();
                float toplam = 0;
                if (dr.Read())
                {
                    if (dr["TOPLAM"].ToString() == "")
                    {
                        toplam = 0;
                    }
                    else
                    {
                        toplam = float.Parse(dr["TOPLAM"].ToString());
                    }
                }
                else
                {
                    toplam = 0;
                }
                dr.Close();
                conn.Close();

                return toplam;
            }
            catch
            {
                conn.Close();
                return 0;
            }
        }

        /// <summary>
        /// Returns the stored rate for a currency code, or 0 when the code is missing or the lookup
        /// fails. A caller that divides by the rate, as evrakMasterKaydet does, then gets an
        /// infinite or NaN result.
        /// </summary>
        public static float dovizKuruBul(string dovizTipi)
        {
            string sql = "SELECT TOP(1)  DOVIZKURU FROM DOVIZLER WHERE KODU=@dovizTipi";
            SqlCeConnection con = new SqlCeConnection(frmGiris.ceConnStringSirket);
            float donecek = 0;
            try
            {
                con.Open();
                SqlCeCommand com = new SqlCeCommand(sql, con);
                com.Parameters.AddWithValue("@dovizTipi", dovizTipi);
                SqlCeDataReader dr = com.ExecuteReader();
                if (dr.Read())
                {
                    donecek = _float.Parse(dr["DOVIZKURU"].ToString());
                }
                dr.Close();
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return donecek;
        }

        /// <summary>
        /// Counts the distinct stock-and-unit pairs in a document by reading every row of the
        /// grouped result instead of using COUNT's value. For example, rows A/KG, A/KG and B/AD
        /// form two groups and return 2. Lines without a BARKODLAR row for the same stock and unit
        /// are not counted.
        /// </summary>
        public static int evrakKalemSayisiGruplu(string gelenTabloDetay, string evrakSeri, string evrakSira, string evrakTipi, string tipi, string normalIade)
        {
            string sql = "SELECT COUNT(SH.STOKKODU) AS SAYI FROM " + gelenTabloDetay + " SH,BARKODLAR B WHERE B.STOKKODU=SH.STOKKODU AND B.BIRIMADI=SH.BIRIMKODU AND SH.EVRAKSERI='" + evrakSeri + "' AND SH.EVRAKSIRA='" + evrakSira + "' AND SH.TIPI='" + tipi + "' AND SH.EVRAKTIPI='" + evrakTipi + "' AND SH.NORMALIADE='" + normalIade + "' AND SH.SATIRTIPI='STOK' GROUP BY SH.STOKKODU, SH.BIRIMKODU";

            // For DATDETAY, the NORMALIADE and SATIRTIPI conditions are dropped, so all line kinds
            // of the document are counted.
            if (gelenTabloDetay == "DATDETAY")
            {
                sql = "SELECT COUNT(SH.STOKKODU) AS SAYI FROM " + gelenTabloDetay + " SH,BARKODLAR B WHERE B.STOKKODU=SH.STOKKODU AND B.BIRIMADI=SH.BIRIMKODU AND SH.EVRAKSERI='" + evrakSeri + "' AND SH.EVRAKSIRA='" + evrakSira + "' AND SH.TIPI='" + tipi + "' AND SH.EVRAKTIPI='" + evrakTipi + "' GROUP BY SH.STOKKODU, SH.BIRIMKODU";
            }
            SqlCeConnection con = new SqlCeConnection(frmGiris.ceConnStringSirket);
            int donecek = 0;
            try
            {
                con.Open();
                SqlCeCommand com = new SqlCeCommand(sql, con);
                SqlCeDataReader dr = com.ExecuteReader();
                // Each grouped row is one distinct stock/unit pair. The COUNT column inside each
                // group is not used.
                while (dr.Read())
                {
                    donecek++;
                }
                dr.Close();
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return donecek;
        }

        /// <summary>
        /// Inserts one detail line into tabloDetay as a single SQL text built from literals, using
        /// clsFormat for quantities, prices and totals. For invoices and waybills it then moves the
        /// vehicle stock by the line quantity. This overload also stores STOKADI.
        /// </summary>
        public static void evrakDetayKaydet(string tabloDetay, string evrakTipi, string satirTipi, string evrakSeri, string evrakSira, string stokKodu, string musteriKodu, DateTime tarih, DateTime teslimTarihi, DateTime odemeTarihi, float miktar, float fiyat, float birimFiyat, string birimKodu, float iskonto1, float iskonto2, float iskonto3, float iskonto4, float iskontoM, string depoKodu, string hedefDepo, string plasiyerKodu, int siraNo, string tipi, string girisCikisTipi, float iadeFiyat, float kdvOrani, float araToplam, float kdvToplami, float genelToplam, float iskontosuzAraToplam, float iskontosuzKdvToplami, float iskontosuzGenelToplam, string aciklama, string irsaliyeSeri, string irsaliyeSira, DateTime irsaliyeTarihi, string dovizTipi, float dovizKuru, float dovizTutari, string ozelKod, string muhasebeKodu, bool iptal, bool acik, bool aktarildi, float iskonto1Tutar, float iskonto2Tutar, float iskonto3Tutar, float iskonto4Tutar, float iskontoMTutar, float iskontoToplami, DateTime kayitZamani, DateTime guncellemeZamani, bool faturalastiMi, bool mamulMu, string anaStokKodu, bool uretimKontrol, bool adsStokIptal, bool kdvDahilMi, int yazdirmaSayisi, string odemeTipi, int kampanyaID, string normalIade, float aktarilacakFiyat, float aktarilacakBirimFiyat, float aktarilacakAraToplam, float aktarilacakKdvTutar, float aktarilacakGenelToplam, string sevkMusteriKodu, int zaman, float miktar2, string birimTipi, int bagliSatirID, string okumaMiktari, string kasaMiktari, string stokAdi)
        {
            // FISNO is built as series, hyphen and sequence. Single quotes in aciklama are
            // doubled, while other text values are inserted as written. Booleans appear as
            // "True"/"False". The undiscounted totals use the float's default string form, and
            // okumaMiktari and kasaMiktari have their commas replaced with dots.
            string sql = "INSERT INTO " + tabloDetay + " (SATIRTIPI,FISNO,EVRAKSERI,EVRAKSIRA,STOKKODU,MUSTERIKODU,TARIH,TESLIMTARIHI,ODEMETARIHI,MIKTAR,FIYAT,BIRIMFIYAT,AKTARILACAKFIYAT,AKTARILACAKBIRIMFIYAT,BIRIMKODU,ISKONTO1,ISKONTO2,ISKONTO3,ISKONTO4,ISKONTOM,DEPOKODU,HEDEFDEPO,PLASIYERKODU,SIRANO,TIPI,GIRISCIKISTIPI,IADEFIYAT,KDVORANI,KDVTOPLAMI,AKTARILACAKKDVTUTAR,ARATOPLAM,AKTARILACAKARATOPLAM,GENELTOPLAM,AKTARILACAKGENELTOPLAM,ACIKLAMA,IRSALIYESERI,IRSALIYENO,IRSALIYETARIHI,DOVIZTIPI,DOVIZKURU,DOVIZTUTARI,OZELKOD,MUHASEBEKODU,IPTAL,ACIK,AKTARILDI,ISKONTO1TUTAR,ISKONTO2TUTAR,ISKONTO3TUTAR,ISKONTO4TUTAR,ISKONTOMTUTAR,ISKONTOTOPLAMI,KAYITZAMANI,GUNCELLEMEZAMANI,FATURALASTIMI,MAMULMU,ANASTOKKODU,URETIMKONTROL,ADSSTOKIPTAL,KDVDAHILMI,YAZDIRMASAYISI,EVRAKTIPI,ODEMETIPI,KAMPANYAID,NORMALIADE,ZAMAN,SEVKMUSTERIKODU,ISKONTOSUZARATOPLAM,ISKONTOSUZKDVTOPLAMI,ISKONTOSUZGENELTOPLAM,MIKTAR2,BIRIMTIPI,BAGLISATIRID,OKUMAMIKTARI,KASAMIKTARI,STOKADI) VALUES ('" + satirTipi + "','" + evrakSeri + "-" + evrakSira + "','" + evrakSeri + "','" + evrakSira +
            "','" + stokKodu + "','" + musteriKodu + "','" + String.Format("{0:yyyy-MM-dd HH:mm:ss}", tarih) + "','" + String.Format("{0:yyyy-MM-dd HH:mm:ss}", teslimTarihi) + "','" + String.Format("{0:yyyy-MM-dd HH:mm:ss}", odemeTarihi) + "','" + clsFormat.miktarCevir(miktar) +
            "','" + clsFormat.fiyatCevir(fiyat) + "','" + clsFormat.fiyatCevir(birimFiyat) + "','" + clsFormat.fiyatCevir(aktarilacakFiyat) + "','" + clsFormat.fiyatCevir(aktarilacakBirimFiyat) + "','" + birimKodu + "','" + clsFormat.sayiCevir(iskonto1, 4) + "','" + clsFormat.sayiCevir(iskonto2, 4) + "','" + clsFormat.sayiCevir(iskonto3, 4) + "','" + clsFormat.sayiCevir(iskonto4, 4) +
            "','" + clsFormat.sayiCevir(iskontoM, 4) + "','" + depoKodu + "','" + hedefDepo + "','" + plasiyerKodu + "','" + siraNo + "','" + tipi + "','" + girisCikisTipi + "','" + clsFormat.fiyatCevir(iadeFiyat) +
             "','" + clsFormat.sayiCevir(kdvOrani, 2) + "','" + clsFormat.altFiyatCevir(kdvToplami) +
            "','" + clsFormat.altFiyatCevir(aktarilacakKdvTutar) + "','" + clsFormat.altFiyatCevir(araToplam) +
            "','" + clsFormat.altFiyatCevir(aktarilacakAraToplam) + "','" + clsFormat.altFiyatCevir(genelToplam) +
            "','" + clsFormat.altFiyatCevir(aktarilacakGenelToplam) + "','" + (aciklama + "").Replace("'", "''") + "','" + irsaliyeSeri + "','" + irsaliyeSira + "','" + String.Format("{0:yyyy-MM-dd}", irsaliyeTarihi) +
            "','" + dovizTipi + "','" + clsFormat.fiyatCevir(dovizKuru) + "','" + clsFormat.altFiyatCevir(dovizTutari) + "','" + ozelKod + "','" + muhasebeKodu + "','" + iptal +
             "','" + acik + "','" + aktarildi + "','" + clsFormat.fiyatCevir(iskonto1Tutar) +
            "','" + clsFormat.fiyatCevir(iskonto2Tutar) + "','" + clsFormat.fiyatCevir(iskonto3Tutar) + "','" + clsFormat.fiyatCevir(iskonto4Tutar) + "','" + clsFormat.fiyatCevir(iskontoMTutar) + "','" + clsFormat.altFiyatCevir(iskontoToplami) +
            "','" + String.Format("{0:yyyy-MM-dd HH:mm:ss}", kayitZamani) + "','" + String.Format("{0:yyyy-MM-dd HH:mm:ss}", guncellemeZamani) + "','" + faturalastiMi + "','" + mamulMu + "','" + anaStokKodu + "','" + uretimKontrol + "','" + adsStokIptal +
            "','" + kdvDahilMi + "','" + yazdirmaSayisi + "','" + evrakTipi + "','" + odemeTipi + "','" + kampanyaID + "','" + normalIade + "','" + zaman + "','" + sevkMusteriKodu + "','" + iskontosuzAraToplam + "','" + iskontosuzKdvToplami + "','" + iskontosuzGenelToplam + "','" + clsFormat.miktarCevir(miktar2) + "', '" + birimTipi + "','" + bagliSatirID + "','" + okumaMiktari.Replace(",", ".") + "','" + kasaMiktari.Replace(",", ".") + "','" + stokAdi + "')";
            clsIslemler.sqlCalistir(sql, false);
            // Only FATURA and IRSALIYE lines change stock. The new amount is the current vehicle
            // stock plus the quantity for ALIS and minus it otherwise: with 10 in stock, a sales
            // line of 3 sets 7 through clsStok.aracStokgundanDus.
            if (evrakTipi == "FATURA" || evrakTipi == "IRSALIYE")
            {
                float _aractakimiktar = 0;
                if (tipi == "ALIS")
                {
                    _aractakimiktar = clsStok.aracStokMiktari(stokKodu, depoKodu) + miktar;
                }
                else
                {
                    _aractakimiktar = clsStok.aracStokMiktari(stokKodu, depoKodu) - miktar;
                }
                clsStok.aracStokgundanDus(stokKodu, _aractakimiktar, depoKodu);
            }
        }

        /// <summary>
        /// Overload of the detail insert that stores HAREKETOZELKODU and BAGLISIPARISID instead of
        /// STOKADI. The compiler tells the two apart by argument count, since this one takes four
        /// strings after bagliSatirID where the other takes three. The formatting rules and the
        /// stock step are the same as in the first overload.
        /// </summary>
        public static void evrakDetayKaydet(string tabloDetay, string evrakTipi, string satirTipi, string evrakSeri, string evrakSira, string stokKodu, string musteriKodu, DateTime tarih, DateTime teslimTarihi, DateTime odemeTarihi, float miktar, float fiyat, float birimFiyat, string birimKodu, float iskonto1, float iskonto2, float iskonto3, float iskonto4, float iskontoM, string depoKodu, string hedefDepo, string plasiyerKodu, int siraNo, string tipi, string girisCikisTipi, float iadeFiyat, float kdvOrani, float araToplam, float kdvToplami, float genelToplam, float iskontosuzAraToplam, float iskontosuzKdvToplami, float iskontosuzGenelToplam, string aciklama, string irsaliyeSeri, string irsaliyeSira, DateTime irsaliyeTarihi, string dovizTipi, float dovizKuru, float dovizTutari, string ozelKod, string muhasebeKodu, bool iptal, bool acik, bool aktarildi, float iskonto1Tutar, float iskonto2Tutar, float iskonto3Tutar, float iskonto4Tutar, float iskontoMTutar, float iskontoToplami, DateTime kayitZamani, DateTime guncellemeZamani, bool faturalastiMi, bool mamulMu, string anaStokKodu, bool uretimKontrol, bool adsStokIptal, bool kdvDahilMi, int yazdirmaSayisi, string odemeTipi, int kampanyaID, string normalIade, float aktarilacakFiyat, float aktarilacakBirimFiyat, float aktarilacakAraToplam, float aktarilacakKdvTutar, float aktarilacakGenelToplam, string sevkMusteriKodu, int zaman, float miktar2, string birimTipi, int bagliSatirID, string hareketOzelKodu, string bagliSiparisID, string okumaMiktari, string kasaMiktari)
        {
            string sql = "INSERT INTO " + tabloDetay + " (SATIRTIPI,FISNO,EVRAKSERI,EVRAKSIRA,STOKKODU,MUSTERIKODU,TARIH,TESLIMTARIHI,ODEMETARIHI,MIKTAR,FIYAT,BIRIMFIYAT,AKTARILACAKFIYAT,AKTARILACAKBIRIMFIYAT,BIRIMKODU,ISKONTO1,ISKONTO2,ISKONTO3,ISKONTO4,ISKONTOM,DEPOKODU,HEDEFDEPO,PLASIYERKODU,SIRANO,TIPI,GIRISCIKISTIPI,IADEFIYAT,KDVORANI,KDVTOPLAMI,AKTARILACAKKDVTUTAR,ARATOPLAM,AKTARILACAKARATOPLAM,GENELTOPLAM,AKTARILACAKGENELTOPLAM,ACIKLAMA,IRSALIYESERI,IRSALIYENO,IRSALIYETARIHI,DOVIZTIPI,DOVIZKURU,DOVIZTUTARI,OZELKOD,MUHASEBEKODU,IPTAL,ACIK,AKTARILDI,ISKONTO1TUTAR,ISKONTO2TUTAR,ISKONTO3TUTAR,ISKONTO4TUTAR,ISKONTOMTUTAR,ISKONTOTOPLAMI,KAYITZAMANI,GUNCELLEMEZAMANI,FATURALASTIMI,MAMULMU,ANASTOKKODU,URETIMKONTROL,ADSSTOKIPTAL,KDVDAHILMI,YAZDIRMASAYISI,EVRAKTIPI,ODEMETIPI,KAMPANYAID,NORMALIADE,ZAMAN,SEVKMUSTERIKODU,ISKONTOSUZARATOPLAM,ISKONTOSUZKDVTOPLAMI,ISKONTOSUZGENELTOPLAM,MIKTAR2,BIRIMTIPI,BAGLISATIRID,HAREKETOZELKODU,BAGLISIPARISID,OKUMAMIKTARI,KASAMIKTARI) VALUES ('" + satirTipi + "','" + evrakSeri + "-" + evrakSira + "','" + evrakSeri + "','" + evrakSira +
            "','" + stokKodu + "','" + musteriKodu + "','" + String.Format("{0:yyyy-MM-dd HH:mm:ss}", tarih) + "','" + String.Format("{0:yyyy-MM-dd HH:mm:ss}", teslimTarihi) + "','" + String.Format("{0:yyyy-MM-dd HH:mm:ss}", odemeTarihi) + "','" + clsFormat.miktarCevir(miktar) +
            "','" + clsFormat.fiyatCevir(fiyat) + "','" + clsFormat.fiyatCevir(birimFiyat) + "','" + clsFormat.fiyatCevir(aktarilacakFiyat) + "','" + clsFormat.fiyatCevir(aktarilacakBirimFiyat) + "','" + birimKodu + "','" + clsFormat.sayiCevir(iskonto1, 4) + "','" + clsFormat.sayiCevir(iskonto2, 4) + "','" + clsFormat.sayiCevir(iskonto3, 4) + "','" + clsFormat.sayiCevir(iskonto4, 4) +
            "','" + clsFormat.sayiCevir(iskontoM, 4) + "','" + depoKodu + "','" + hedefDepo + "','" + plasiyerKodu + "','" + siraNo + "','" + tipi + "','" + girisCikisTipi + "','" + clsFormat.fiyatCevir(iadeFiyat) +
             "','" + clsFormat.sayiCevir(kdvOrani, 2) + "','" + clsFormat.altFiyatCevir(kdvToplami) +
            "','" + clsFormat.altFiyatCevir(aktarilacakKdvTutar) + "','" + clsFormat.altFiyatCevir(araToplam) +
            "','" + clsFormat.altFiyatCevir(aktarilacakAraToplam) + "','" + clsFormat.altFiyatCevir(genelToplam) +
            "','" + clsFormat.altFiyatCevir(aktarilacakGenelToplam) + "','" + (aciklama + "").Replace("'", "''") + "','" + irsaliyeSeri + "','" + irsaliyeSira + "','" + String.Format("{0:yyyy-MM-dd}", irsaliyeTarihi) +
            "','" + dovizTipi + "','" + clsFormat.fiyatCevir(dovizKuru) + "','" + clsFormat.altFiyatCevir(dovizTutari) + "','" + ozelKod + "','" + muhasebeKodu + "','" + iptal +
             "','" + acik + "','" + aktarildi + "','" + clsFormat.fiyatCevir(iskonto1Tutar) +
            "','" + clsFormat.fiyatCevir(iskonto2Tutar) + "','" + clsFormat.fiyatCevir(iskonto3Tutar) + "','" + clsFormat.fiyatCevir(iskonto4Tutar) + "','" + clsFormat.fiyatCevir(iskontoMTutar) + "','" + clsFormat.altFiyatCevir(iskontoToplami) +
            "','" + String.Format("{0:yyyy-MM-dd HH:mm:ss}", kayitZamani) + "','" + String.Format("{0:yyyy-MM-dd HH:mm:ss}", guncellemeZamani) + "','" + faturalastiMi + "','" + mamulMu + "','" + anaStokKodu + "','" + uretimKontrol + "','" + adsStokIptal +
            "','" + kdvDahilMi + "','" + yazdirmaSayisi + "','" + evrakTipi + "','" + odemeTipi + "','" + kampanyaID + "','" + normalIade + "','" + zaman + "','" + sevkMusteriKodu + "','" + iskontosuzAraToplam + "','" + iskontosuzKdvToplami + "','" + iskontosuzGenelToplam + "','" + clsFormat.miktarCevir(miktar2) + "', '" + birimTipi + "','" + bagliSatirID + "','" + hareketOzelKodu + "','" + bagliSiparisID + "','" + okumaMiktari.Replace(",", ".") + "','" + kasaMiktari.Replace(",", ".") + "')";
            clsIslemler.sqlCalistir(sql, false);
            if (evrakTipi == "FATURA" || evrakTipi == "IRSALIYE")
            {
                float _aractakimiktar = 0;
                if (tipi == "ALIS")
                {
                    _aractakimiktar = clsStok.aracStokMiktari(stokKodu, depoKodu) + miktar;
                }
                else
                {
                    _aractakimiktar = clsStok.aracStokMiktari(stokKodu, depoKodu) - miktar;
                }
                clsStok.aracStokgundanDus(stokKodu, _aractakimiktar, depoKodu);
            }
        }

        /// <summary>
        /// Replaces a document's master row. It fills in default coordinates, deletes the existing
        /// master row, resets the series-tracking row, and inserts the new master row built from
        /// literals. Failures of the final insert are shown in a message box and not returned.
        /// </summary>
        public static void evrakMasterKaydet(string tabloMaster, string tabloDetay, string evrakSeri, string evrakSira, string tipi, string hareketTuru, string evrakTipi, float malFazlasiKdv, string musteriKodu, string normalIade, float iskontosuzAraToplam, float iskontosuzKdvToplam, float iskontosuzGenelToplam, float araToplam, float kdvToplam, float genelToplam, float araToplamSiparisAlti, float kdvToplamSiparisAlti, float genelToplamSiparisAlti, float genelIskontoYuzde1, float genelIskontoYuzde2, float genelIskontoYuzde3, float genelIskonto1, float genelIskonto2, float genelIskonto3, float iskontoToplami, float musteriIskontoToplami, float genelIskontoToplami, string dovizTipi, float dovizKuru, DateTime tarih, DateTime vadeTarihi, DateTime sevkiyatTarihi, string aciklama, float kdvOrani1, float kdv1Toplam, float kdvOrani2, float kdv2Toplam, float kdvOrani3, float kdv3Toplam, float kdvOrani4, float kdv4Toplam, float kdvOrani5, float kdv5Toplam, string plasiyerKodu, string depoKodu, string odemeTipi, string ozelKod, string irsaliyeSeri, string irsaliyeSira, DateTime irsaliyeTarihi, bool aktarildi, bool iptal, int zaman, int kdvDahilmi, int kalemAdedi, int faturalastimi, string sevkMusteriKodu, int adresNo, string baglananEvrakTipi, string yetkiKodu, string projeKodu, string enlem, string boylam)
        {
            // When enlem is missing, both coordinates become zero, and a boylam passed in without
            // an enlem is discarded.
            if (enlem == "" || enlem == null)
            {
                enlem = "0.0000000";
                boylam = "0.0000000";
            }
            string sql = "";

            // The existence check also filters by customer, but the DELETE matches only series,
            // sequence, kind, type and normal/return flag. It therefore removes the master rows of
            // that document for every customer.
            if (evrakMasterVarmi(evrakSeri, evrakSira, musteriKodu, evrakTipi, tipi, tabloMaster, tabloDetay))
            {
                string EVsql = "";
                EVsql = "DELETE FROM " + tabloMaster + " WHERE EVRAKSERI='" + evrakSeri + "' AND EVRAKSIRA='" + evrakSira + "' AND TIPI='" + tipi + "' AND EVRAKTIPI='" + evrakTipi + "' AND NORMALIADE='" + normalIade + "'";
                clsIslemler.sqlCalistir(EVsql, false);
            }

            // Some columns take differently named arguments: TESLIMTARIHI gets sevkiyatTarihi,
            // ODEMETARIHI gets vadeTarihi, SH* totals get araToplam/kdvToplam/genelToplam, and
            // ARATOPLAM/KDVTUTARI/GENELTOPLAM get the SiparisAlti values. DOVIZTUTARI is
            // genelToplam divided by dovizKuru, for example 118 / 1 = 118. VAT rates, zaman and
            // the flag integers are written unquoted.
            sql = "INSERT INTO " + tabloMaster + " (EVRAKSERI, EVRAKSIRA, IRSALIYESERI, IRSALIYESIRA, MUSTERIKODU, TIPI, FISNO, TARIH, TESLIMTARIHI, ODEMETARIHI, MALFAZLASIKDV, MUSTERIISKONTOTOPLAMI, EVRAKISKONTOTOPLAMI, URUNISKONTOSUTOPLAMI, SHARATOPLAM, SHKDVTUTARI, SHGENELTOPLAM, ISKONTOSUZARATOPLAM, ISKONTOSUZKDVTUTARI, ISKONTOSUZGENELTOPLAM, ACIKLAMA, DOVIZTIPI, DOVIZKURU, DOVIZTUTARI, AKTARILDI, IPTAL, KDV1, KDV1TOPLAM, KDV2, KDV2TOPLAM, KDV3, KDV3TOPLAM, KDV4, KDV4TOPLAM, KDV5, KDV5TOPLAM, EVRAKTIPI, ODEMETIPI, PLASIYERKODU, NORMALIADE, YAZDIRILDIMI, ADRESNO, SEVKMUSTERIKODU, ISKONTO1, ISKONTO2, ISKONTO3, ISKONTO1TOPLAM, ISKONTO2TOPLAM, ISKONTO3TOPLAM, DEPOKODU, OZELKOD, ARATOPLAM, KDVTUTARI, GENELTOPLAM, ZAMAN, KDVDAHILMI, KALEMADEDI, FATURALASTIMI, BAGLANANEVRAKTIPI,YETKIKODU,PROJEKODU,ENLEM,BOYLAM) " +
            " VALUES ('" + evrakSeri + "','" + evrakSira + "','" + irsaliyeSeri + "','" + irsaliyeSira + "','" + musteriKodu + "','" + tipi + "','" + evrakSeri + "-" + evrakSira + "','" + String.Format("{0:yyyy-MM-dd HH:mm:ss}", tarih) +
            "','" + String.Format("{0:yyyy-MM-dd HH:mm:ss}", sevkiyatTarihi) + "','" + String.Format("{0:yyyy-MM-dd HH:mm:ss}", vadeTarihi) + "','" + clsFormat.sayiCevir(malFazlasiKdv, 2) + "','" + clsFormat.altFiyatCevir(musteriIskontoToplami) + "','" + clsFormat.altFiyatCevir(genelIskontoToplami) + "','" + clsFormat.altFiyatCevir(iskontoToplami) + "','" + clsFormat.altFiyatCevir(araToplam) +
            "','" + clsFormat.altFiyatCevir(kdvToplam) + "','" + clsFormat.altFiyatCevir(genelToplam) + "','" + clsFormat.altFiyatCevir(iskontosuzAraToplam) +
            "','" + clsFormat.altFiyatCevir(iskontosuzKdvToplam) + "','" + clsFormat.altFiyatCevir(iskontosuzGenelToplam) + "','" + (aciklama + "").Replace("'", "''") + "','" + dovizTipi +
            "','" + clsFormat.fiyatCevir(dovizKuru) + "','" + clsFormat.altFiyatCevir(genelToplam / dovizKuru) + "','" + aktarildi + "','" + iptal + "'," + kdvOrani1 + ",'" + clsFormat.altFiyatCevir(kdv1Toplam) + "'," + kdvOrani2 +
            ",'" + clsFormat.altFiyatCevir(kdv2Toplam) + "'," + kdvOrani3 + ",'" + clsFormat.altFiyatCevir(kdv3Toplam) + "'," + kdvOrani4 + ",'" + clsFormat.altFiyatCevir(kdv4Toplam) + "'," + kdvOrani5 + ",'" + clsFormat.altFiyatCevir(kdv5Toplam) +
            "','" + evrakTipi + "','" + odemeTipi + "', '" + plasiyerKodu + "','" + normalIade + "','0','" + adresNo.ToString() + "','" + sevkMusteriKodu + "', '" + clsFormat.sayiCevir(genelIskontoYuzde1, 4) + "', '" + clsFormat.sayiCevir(genelIskontoYuzde2, 4) + "', '" + clsFormat.sayiCevir(genelIskontoYuzde3, 4) + "', '" + clsFormat.altFiyatCevir(genelIskonto1) + "', '" + clsFormat.altFiyatCevir(genelIskonto2) + "', '" + clsFormat.altFiyatCevir(genelIskonto3) + "','" + depoKodu + "','" + ozelKod + "', '" + clsFormat.altFiyatCevir(araToplamSiparisAlti) + "', '" + clsFormat.altFiyatCevir(kdvToplamSiparisAlti) + "', '" + clsFormat.altFiyatCevir(genelToplamSiparisAlti) + "'," + zaman + "," + kdvDahilmi + "," + kalemAdedi + "," + faturalastimi + ",'" + baglananEvrakTipi + "','" + yetkiKodu + "','" + projeKodu + "','" + enlem.Replace(",",".") + "','" + boylam.Replace(",",".") + "')";

            // Keeps one 'R' row in EVRAKSERITAKIP per kind, type and normal/return flag, holding
            // the series and sequence saved most recently. This runs before the master insert, so
            // it records the number even if that insert then fails.
            clsIslemler.sqlCalistir("DELETE FROM EVRAKSERITAKIP WHERE TIPI='" + tipi + "' AND EVRAKTIPI='" + evrakTipi + "' AND NORMALIADE='" + normalIade + "' AND OZELKOD='R'", false);
            clsIslemler.sqlCalistir("INSERT INTO EVRAKSERITAKIP (TIPI,EVRAKTIPI,NORMALIADE,EVRAKSERI,EVRAKSIRA,OZELKOD) VALUES ('" + tipi + "','" + evrakTipi + "','"+normalIade+"','" + evrakSeri + "','" + evrakSira + "','R')",false);

            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                // A rate of 0 with a grand total of 0 gives NaN from the division. Turning the
                // text "NaN" into "0" keeps the statement valid. The replacement applies to the
                // whole SQL text, so a description containing "NaN" is changed as well.
                SqlCeCommand cmd = new SqlCeCommand(sql.Replace("NaN", "0"), conn);
                cmd.ExecuteNonQuery();
                conn.Close();
            }
            catch (SqlCeException hata)
            {
                // Because the old master row was already deleted above, a failed insert here
                // leaves the document without a master row.
                conn.Close();
                MessageBox.Show("Evrak Kaydedilirken teknik bir hata oluştu!\nDetay : " + hata.Message.ToString() + "\nHata Kodu : " + hata.NativeError.ToString());
            }
        }

        /// <summary>
        /// Totals the quantity recorded in STOKHAR_BEDEN_HAREKETLERI for one stock on one document.
        /// A NULL sum, no rows or a database error all give 0.
        /// </summary>
        public static float StokMiktariRenkBeden(string evrakSeri, string evrakSira, string evraktTipi, string stokKodu)
        {
            float deger = 0;
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();

                string sql = "SELECT SUM(MIKTAR) AS MIKTAR FROM STOKHAR_BEDEN_HAREKETLERI WHERE EVRAKSERI='" + evrakSeri + "' AND EVRAKSIRA='" + evrakSira + "' AND STOKKODU='" + stokKodu + "' AND EVRAKTIPI='" + evraktTipi + "'";
                SqlCeCommand cmd = new SqlCeCommand(sql, conn);
                SqlCeDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    deger = (dr["MIKTAR"].ToString() != "") ? float.Parse(dr["MIKTAR"].ToString()) : 0;
                }
                else
                {
                    deger = 0;
                }
                dr.Close();
                conn.Close();


            }
            catch (SqlCeException)
            {
                deger = 0;
                conn.Close();
            }
            return deger;
        }

        /// <summary>
        /// Returns 1 if the color already has a row on this document and type, otherwise 0. The
        /// save and update methods below use the result to choose between inserting and updating.
        /// </summary>
        public static int RenkDahaOnceEklendimi(string RENKKODU, string _evrakTipi, string _evrakSeri, string _evrakSira)
        {
            int sonuc = 0;
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                string sql = "SELECT TOP(1)  * FROM STOKHAR_BEDEN_HAREKETLERI WHERE RENKKODU='" + RENKKODU + "' AND EVRAKTIPI='" + _evrakTipi + "' AND EVRAKSERI='" + _evrakSeri + "' AND EVRAKSIRA='" + _evrakSira + "'";
                SqlCeCommand cmd = new SqlCeCommand(sql, conn);
                SqlCeDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    sonuc = 1;
                }
                else
                {
                    sonuc = 0;
                }
                dr.Close();
                conn.Close();


            }
            catch (SqlCeException hata)
            {
                sonuc = 0;
                conn.Close();
                MessageBox.Show("Renk Okunurken teknik bir hata oluştu!\nDetay : " + hata.Message.ToString() + "\nHata Kodu : " + hata.NativeError.ToString());
            }
            return sonuc;
        }

        /// <summary>
        /// Returns 1 when the serial number is already recorded for the document type, otherwise 0,
        /// and shows a message on database errors.
        /// </summary>
        public static int seriDahaOnceEklendimi(string SERINO, string _evrakTipi, string _evrakSeri, string _evrakSira)
        {
            int sonuc = 0;
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                // Only the serial number and document type filter the query. _evrakSeri and
                // _evrakSira are ignored, so a serial already read on any document of that type is
                // rejected.
                string sql = "SELECT TOP(1)  * FROM STOKHAR_BEDEN_HAREKETLERI WHERE SERINO=@seriNo AND EVRAKTIPI=@evrakTipi";
                SqlCeCommand cmd = new SqlCeCommand(sql, conn);
                cmd.Parameters.AddWithValue("@seriNo", SERINO);
                cmd.Parameters.AddWithValue("@evrakTipi", _evrakTipi);
                SqlCeDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    sonuc = 1;
                }
                else
                {
                    sonuc = 0;
                }
                dr.Close();
                conn.Close();


            }
            catch (SqlCeException hata)
            {
                sonuc = 0;
                conn.Close();
                MessageBox.Show("Evrak Kaydedilirken teknik bir hata oluştu!\nDetay : " + hata.Message.ToString() + "\nHata Kodu : " + hata.NativeError.ToString());
            }
            return sonuc;
        }

        /// <summary>
        /// Runs one non-query statement and returns whether it completed. mesajCiksinmi turns on
        /// both the success message and the error display. Only SqlCeException is caught, so other
        /// exceptions reach the caller.
        /// </summary>
        public static bool sqlCalistir(string sql, bool mesajCiksinmi)
        {
            bool sonuc = false;
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                SqlCeCommand cmd = new SqlCeCommand(sql, conn);
                cmd.ExecuteNonQuery();
                if (mesajCiksinmi)
                {
                    MessageBox.Show("İşlem Yapıldı.", "...:::Bilgi:::...", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                conn.Close();
                sonuc = true;
            }
            catch (SqlCeException hata)
            {
                if (mesajCiksinmi)
                {
                    clsSistem.sqlExceptionGoster(hata, hata.Message.ToString() + "\r\n" + sql, "Sorgu Çalıştır", "clsIslemler");
                }
                conn.Close();
                sonuc = false;
            }
            return sonuc;
        }

        /// <summary>
        /// Records a serial or lot line only if seriDahaOnceEklendimi finds no earlier use of the
        /// serial for the type, so each serial is accepted at most once per document type. A repeat
        /// shows a message and returns false. MIKTAR and TESLIMMIKTAR use the float's default
        /// string form.
        /// </summary>
        public static bool seriLotHareketKaydet(string EVRAKSERI, int EVRAKSIRA, int SATIRNO, string SERINO, string STOKKODU, string RENKKODU, string BEDENKODU, string KAVALAKODU, float MIKTAR, float TESLIMMIKTAR, string BIRIMKODU, string GIRISCIKISTIPI, string NORMALIADE, string EVRAKTIPI, string BAGLISATIRID)
        {
            bool sonuc = false;
            if (seriDahaOnceEklendimi(SERINO, EVRAKTIPI, EVRAKSERI, EVRAKSIRA.ToString()) == 0)
            {


                string sql = "INSERT INTO STOKHAR_BEDEN_HAREKETLERI (EVRAKSERI,EVRAKSIRA,SATIRNO,SERINO,STOKKODU,RENKKODU,BEDENKODU,KAVALAKODU,MIKTAR,TESLIMMIKTAR,BIRIMKODU,GIRISCIKISTIPI,NORMALIADE,EVRAKTIPI,BAGLISATIRID,AKTARILDI) VALUES ('" + EVRAKSERI + "','" + EVRAKSIRA + "','" + SATIRNO + "','" + SERINO + "','" + STOKKODU + "','" + RENKKODU + "','" + BEDENKODU + "','" + KAVALAKODU + "','" + MIKTAR + "','" + TESLIMMIKTAR + "','" + BIRIMKODU + "','" + GIRISCIKISTIPI + "','" + NORMALIADE + "','" + EVRAKTIPI + "','" + BAGLISATIRID + "',0)";
                sqlCalistir(sql, false);
                sonuc = true;
            }
            else
            {
                MessageBox.Show("Bu Seri Daha Önce Okutulmus O yüzden Kaydedilmedi");
                sonuc = false;
            }
            return sonuc;
        }

        /// <summary>
        /// Inserts a color line only if that color has no row on this document yet. Otherwise it
        /// shows a message and returns false so that the caller can use renkHareketGuncelle
        /// instead.
        /// </summary>
        public static bool renkHareketKaydet(string EVRAKSERI, int EVRAKSIRA, int SATIRNO, string SERINO, string STOKKODU, string RENKKODU, string BEDENKODU, string KAVALAKODU, float MIKTAR, float TESLIMMIKTAR, string BIRIMKODU, string GIRISCIKISTIPI, string NORMALIADE, string EVRAKTIPI, string BAGLISATIRID)
        {
            bool sonuc = false;
            if (RenkDahaOnceEklendimi(RENKKODU, EVRAKTIPI, EVRAKSERI, EVRAKSIRA.ToString()) == 0)
            {


                string sql = "INSERT INTO STOKHAR_BEDEN_HAREKETLERI (EVRAKSERI,EVRAKSIRA,SATIRNO,SERINO,STOKKODU,RENKKODU,BEDENKODU,KAVALAKODU,MIKTAR,TESLIMMIKTAR,BIRIMKODU,GIRISCIKISTIPI,NORMALIADE,EVRAKTIPI,BAGLISATIRID,AKTARILDI) VALUES ('" + EVRAKSERI + "','" + EVRAKSIRA + "','" + SATIRNO + "','" + SERINO + "','" + STOKKODU + "','" + RENKKODU + "','" + BEDENKODU + "','" + KAVALAKODU + "','" + MIKTAR + "','" + TESLIMMIKTAR + "','" + BIRIMKODU + "','" + GIRISCIKISTIPI + "','" + NORMALIADE + "','" + EVRAKTIPI + "','" + BAGLISATIRID + "',0)";
                sqlCalistir(sql, false);
                sonuc = true;

            }
            else
            {
                MessageBox.Show("Bu Renk Daha Önce Eklenmemiş O yüzden Güncelleme yapmalısınız."); sonuc = false;
            }
            return sonuc;
        }

        /// <summary>
        /// Updates a color line only when RenkDahaOnceEklendimi finds that color on the document.
        /// The row that gets changed is chosen by satirID alone.
        /// </summary>
        public static bool renkHareketGuncelle(string satirID, float miktar, string RENKKODU, string EVRAKTIPI, string EVRAKSERI, string EVRAKSIRA)
        {
            bool sonuc = false;
            if (RenkDahaOnceEklendimi(RENKKODU, EVRAKTIPI, EVRAKSERI, EVRAKSIRA) == 0)
            {
                MessageBox.Show("Bu Renk Daha Önce Eklenmemiş O yüzden Güncellenmedi");
                sonuc = false;
            }
            else
            {
                // satirID goes into the text unquoted, so it must be a numeric ID. miktar uses the
                // float's default string form.
                string sql = "UPDATE STOKHAR_BEDEN_HAREKETLERI SET RENKKODU='" + RENKKODU + "',MIKTAR='" + miktar.ToString() + "' WHERE ID=" + satirID;
                sqlCalistir(sql, false);
                sonuc = true;
            }
            return sonuc;
        }

        /// <summary>
        /// Moves size, color and serial lines from a selected document to another series, sequence
        /// and type, for example when the lines are carried over into a new document.
        /// </summary>
        public static void stokharSeriEvrakSiraGuncelle(string secilenEvrakSeri, string secilenEvrakSira, string evrakSeri, string evrakSira, string evrakTipi, string BAGLISATIRID)
        {
            // "-1" means no linked line, and then every row of the selected document moves. Any
            // other value moves only the rows with that BAGLISATIRID.
            if (BAGLISATIRID != "-1")
            {
                string sql = "UPDATE STOKHAR_BEDEN_HAREKETLERI SET EVRAKSERI='" + evrakSeri + "', EVRAKSIRA='" + evrakSira + "', EVRAKTIPI='" + evrakTipi + "' WHERE EVRAKSERI='" + secilenEvrakSeri + "' AND EVRAKSIRA='" + secilenEvrakSira + "' AND BAGLISATIRID='" + BAGLISATIRID + "'";
                clsIslemler.sqlCalistir(sql, false);
            }
            else
            {
                string sql = "UPDATE STOKHAR_BEDEN_HAREKETLERI SET EVRAKSERI='" + evrakSeri + "', EVRAKSIRA='" + evrakSira + "', EVRAKTIPI='" + evrakTipi + "' WHERE EVRAKSERI='" + secilenEvrakSeri + "' AND EVRAKSIRA='" + secilenEvrakSira + "'";
                clsIslemler.sqlCalistir(sql, false);
            }
        }

        /// <summary>
        /// Same as soldanOkuSolaDayali. The dat printouts replace the '*' filler with spaces
        /// afterwards, so "SUT" with 5 prints as "SUT  ". Asterisks that are part of the data also
        /// become spaces.
        /// </summary>
        public static string staticSoldanOkuSolaDayali(string gelenYazı, int kacKarakterOlucak)
        {
            string donecek = "";
            gelenYazı += "***************************************************************************************************************************************************************";
            donecek = gelenYazı.Substring(0, kacKarakterOlucak);
            return donecek;
        }

        /// <summary>
        /// Writes a transfer slip with 32-character rows to the Dat folder and prints it through
        /// clsYazdir.direkYazdir0. The footer reports the quantity total. Only SqlCeException is
        /// caught, and it is not reported to the user.
        /// </summary>
        public static void ArgoxDatYazdir(string evrakSeri, string evrakSira, string kaynakDepoKodu, string kaynakDepoAdi, string hedefDepoKodu, string hedefDepoAdi, string comPort)
        {
            if (!System.IO.Directory.Exists(frmGiris.ceSirketDbYol + "\\Sablonlar"))
            {
                System.IO.Directory.CreateDirectory(frmGiris.ceSirketDbYol + "\\Sablonlar");
            }

            if (!System.IO.Directory.Exists(frmGiris.ceSirketDbYol + "\\Evraklar"))
            {
                System.IO.Directory.CreateDirectory(frmGiris.ceSirketDbYol + "\\Evraklar");
            }

            if (!System.IO.Directory.Exists(frmGiris.ceSirketDbYol + "\\Evraklar\\Dat"))
            {
                System.IO.Directory.CreateDirectory(frmGiris.ceSirketDbYol + "\\Evraklar\\Dat");
            }

            // The file name joins series and sequence without a separator, so "A1" with "2" and
            // "A" with "12" both write A12.txt. An existing file is deleted first.
            String datYolu = frmGiris.ceSirketDbYol + "\\Evraklar\\Dat\\" + evrakSeri + evrakSira + ".txt";
            if (System.IO.File.Exists(datYolu))
            {
                System.IO.File.Delete(datYolu);
            }

            SqlCeConnection btncon = new SqlCeConnection(frmGiris.ceConnStringSirket);

            try
            {
                btncon.Open();
                // Unlike depoTransferRuloYazdir, this query requires the stock row of the source
                // depot and has no target-depot fallback.
                string sql2 = "SELECT D.*,S.STOKADI FROM DATDETAY D, ARACSTOK S WHERE S.STOKKODU=D.STOKKODU AND D.EVRAKSERI='" + evrakSeri + "' AND D.EVRAKSIRA='" + evrakSira + "' AND D.KAYNAKDEPO='" + kaynakDepoKodu + "' AND S.DEPOKODU=D.KAYNAKDEPO";
                SqlCeCommand btncom2 = new SqlCeCommand(sql2, btncon);
                SqlCeDataReader dr = btncom2.ExecuteReader();
                //Transfer fisi Satirlari
                TextWriter datYazar = new StreamWriter(datYolu);
                int isim = 0;
                float toplam = 0;
                while (dr.Read())
                {
                    // The header is written only before the first row. A document with no rows
                    // produces just the footer and blank lines.
                    if (isim == 0)
                    {
                        datYazar.WriteLine("                                ");
                        datYazar.WriteLine("Kaynak Depo:" + kaynakDepoKodu + "-" + kaynakDepoAdi);
                        datYazar.WriteLine("Hedef Depo :" + hedefDepoKodu + "-" + hedefDepoAdi);
                        datYazar.WriteLine("Terminal   :" + frmGiris.plasiyerKodu);
                        datYazar.WriteLine("Evrak Seri :" + evrakSeri + "-" + evrakSira);
                        datYazar.WriteLine("Tarih      :" + String.Format("{0:dd-MM-yyyy}", DateTime.Today));
                        datYazar.WriteLine("================================");
                    }

                    // Each row is the name (18), the quantity formatted to two decimals (7) and
                    // the unit (5), separated by spaces: 18+1+7+1+5 = 32 characters, the same
                    // width as the blank lines.
                    datYazar.WriteLine(turkcelestir(staticSoldanOkuSolaDayali(dr["STOKADI"].ToString(), 18)).Replace("*", " ") + " " + turkcelestir(staticSoldanOkuSolaDayali(staticSayiCevir(dr["MIKTAR"].ToString(), 2), 7)).Replace("*", " ") + " " + turkcelestir(staticSoldanOkuSolaDayali(dr["BIRIMKODU"].ToString(), 5)).Replace("*", " "));
                    toplam += float.Parse(dr["MIKTAR"].ToString());
                    isim++;
                }
                dr.Read();
                btncon.Close();
                datYazar.WriteLine("================================");
                // The total adds up MIKTAR from every row. An empty MIKTAR makes float.Parse throw
                // a FormatException, which this method does not catch.
                datYazar.WriteLine("Toplam :" + toplam.ToString() + " Adet/Koli Transfer Yapildi.");

                // Blank lines advance the paper after the footer.
                datYazar.WriteLine("                                ");
                datYazar.WriteLine("                                ");
                datYazar.WriteLine("                                ");
                datYazar.WriteLine("                                ");
                datYazar.WriteLine("                                ");
                datYazar.WriteLine("                                ");
                datYazar.WriteLine("                                ");
                datYazar.WriteLine("                                ");
                datYazar.WriteLine("                                ");
                datYazar.WriteLine("                                ");
                datYazar.WriteLine("                                ");
                datYazar.WriteLine("                                ");
                datYazar.WriteLine("                                ");
                datYazar.WriteLine("                                ");
                datYazar.WriteLine("                                ");
                datYazar.WriteLine("                                ");
                datYazar.WriteLine("                                ");
                datYazar.WriteLine("                                ");
                datYazar.Close();
                datYazar = null;

                clsYazdir yazdir = new clsYazdir();
                // The file is printed with a width of 47, which differs from the 32-character rows
                // written above.
                yazdir.direkYazdir0(comPort, datYolu, 47);
            }
            catch (SqlCeException)
            {
                btncon.Close();
            }
        }

        /// <summary>
        /// Builds the same 32-character slip as ArgoxDatYazdir, but its footer counts rows instead
        /// of adding up quantities. The file is printed through YazdirPidion1300.
        /// </summary>
        public static void Pidion1300Yazdir(string evrakSeri, string evrakSira, string kaynakDepoKodu, string kaynakDepoAdi, string hedefDepoKodu, string hedefDepoAdi)
        {
            if (!System.IO.Directory.Exists(frmGiris.ceSirketDbYol + "\\Sablonlar"))
            {
                System.IO.Directory.CreateDirectory(frmGiris.ceSirketDbYol + "\\Sablonlar");
            }

            if (!System.IO.Directory.Exists(frmGiris.ceSirketDbYol + "\\Evraklar"))
            {
                System.IO.Directory.CreateDirectory(frmGiris.ceSirketDbYol + "\\Evraklar");
            }

            if (!System.IO.Directory.Exists(frmGiris.ceSirketDbYol + "\\Evraklar\\Dat"))
            {
                System.IO.Directory.CreateDirectory(frmGiris.ceSirketDbYol + "\\Evraklar\\Dat");
            }

            // The path is the same as in ArgoxDatYazdir, so the two methods overwrite each other's
            // file for the same document.
            String datYolu = frmGiris.ceSirketDbYol + "\\Evraklar\\Dat\\" + evrakSeri + evrakSira + ".txt";
            if (System.IO.File.Exists(datYolu))
            {
                System.IO.File.Delete(datYolu);
            }

            SqlCeConnection btncon = new SqlCeConnection(frmGiris.ceConnStringSirket);

            try
            {
                btncon.Open();
                string sql2 = "SELECT D.*,S.STOKADI FROM DATDETAY D, ARACSTOK S WHERE S.STOKKODU=D.STOKKODU AND D.EVRAKSERI='" + evrakSeri + "' AND D.EVRAKSIRA='" + evrakSira + "' AND D.KAYNAKDEPO='" + kaynakDepoKodu + "' AND S.DEPOKODU=D.KAYNAKDEPO";
                SqlCeCommand btncom2 = new SqlCeCommand(sql2, btncon);
                SqlCeDataReader dr = btncom2.ExecuteReader();
                //Transfer fisi Satirlari
                TextWriter datYazar = new StreamWriter(datYolu);
                int isim = 0;
                while (dr.Read())
                {
                    if (isim == 0)
                    {
                        datYazar.WriteLine("                                ");
                        datYazar.WriteLine("Kaynak Depo:" + kaynakDepoKodu + "-" + kaynakDepoAdi);
                        datYazar.WriteLine("Hedef Depo :" + hedefDepoKodu + "-" + hedefDepoAdi);
                        datYazar.WriteLine("Terminal   :" + frmGiris.plasiyerKodu);
                        datYazar.WriteLine("Evrak Seri :" + evrakSeri + "-" + evrakSira);
                        datYazar.WriteLine("Tarih      :" + String.Format("{0:dd-MM-yyyy}", DateTime.Today));
                        datYazar.WriteLine("================================");
                    }

                    datYazar.WriteLine(turkcelestir(staticSoldanOkuSolaDayali(dr["STOKADI"].ToString(), 18)).Replace("*", " ") + " " + turkcelestir(staticSoldanOkuSolaDayali(staticSayiCevir(dr["MIKTAR"].ToString(), 2), 7)).Replace("*", " ") + " " + turkcelestir(staticSoldanOkuSolaDayali(dr["BIRIMKODU"].ToString(), 5)).Replace("*", " "));
                    isim++;
                }
                dr.Read();
                btncon.Close();
                datYazar.WriteLine("================================");
                // isim holds the number of rows read, so three lines of any quantity print "Toplam
                // :3".
                datYazar.WriteLine("Toplam :" + isim.ToString() + " Adet Transfer Yapildi.");

                datYazar.WriteLine("                                ");
                datYazar.WriteLine("                                ");
                datYazar.WriteLine("                                ");
                datYazar.WriteLine("                                ");
                datYazar.WriteLine("                                ");
                datYazar.WriteLine("                                ");

                datYazar.Close();
                datYazar = null;

                // The writer is closed first, so YazdirPidion1300 reads the finished file.
                YazdirPidion1300(datYolu, evrakSeri, evrakSira);
            }
            catch (SqlCeException)
            {
                btncon.Close();
            }
        }

        /// <summary>
        /// Prints a text file on the Printer from Pidion.DCC.v35. It counts the lines first, and an
        /// empty file counts as printed. Otherwise it opens the printer, prints every line that is
        /// not blank, feeds ten blank lines and closes. Exceptions trigger retries until the static
        /// counter reaches four.
        /// </summary>
        public static bool YazdirPidion1300(String dosyayolu, string evrakSeri, string evrakSira)
        {
            #region YazdirPidion1300Pos
            Printer print1300 = new Printer();
            // The printer is set to UTF-8 text, which matches the default encoding of the
            // StreamWriter(path) that the dat printouts use.
            print1300.CharacterSet = Printer.CharSet.CharSetUtf8;
            print1300.Density = Printer.Densities.DefaultDensity;
            print1300.FontType = Printer.FontTypes.FontA;

            bool pidionPrinterSonuc = false;
            string satir;

            // Every successful path ends with break. Only the catch uses continue, and only while
            // the shared failure counter stays below four.
            while (true)
            {

                try
                {
                    satir = "";
                    // yazduocak evrak satirlari sayişillyo
                    TextReader reader = new StreamReader(dosyayolu, System.Text.Encoding.UTF8);

                    // The first pass only counts lines, so the printing loop knows exactly how
                    // many ReadLine calls it can make.
                    Int32 yazdirmaSatiri = 0;
                    
                    while ((satir = reader.ReadLine()) != null)
                    {
                        yazdirmaSatiri++;
                    }
                    
                    reader.Close();
                    reader = null;
                    // A short pause after the file is released and before the printer is opened.
                    Thread.Sleep(50);

                    //yazdırma varsa aç ve yazdır
                    if (yazdirmaSatiri > 0)
                    {
                        // If Open returns false, nothing is printed and the result remains false
                        // unless the file was empty.
                        if (print1300.Open(0))
                        {
                            TextReader reader2 = new StreamReader(dosyayolu, System.Text.Encoding.UTF8);

                            Int32 yazdirmaSirasi = 1;

                            // The loop breaks after yazdirmaSatiri lines, so ReadLine is never
                            // called past the end of the file. With 3 lines, yazdirmaSirasi goes
                            // 2, 3, 4 and the loop stops after the third line.
                            for (int a = 0; a < yazdirmaSatiri + 1; a++)
                            {
                                // Removing runs of 32 spaces turns the writers' blank padding
                                // lines into "", and the check below skips them. A line with text
                                // and fewer spaces is printed unchanged.
                                satir = reader2.ReadLine().Replace("                                ", "");
                                if (satir != "")
                                {
                                    print1300.PrintTextLine(satir, Printer.Options.Left);
                                }
                                yazdirmaSirasi++;
                                if (yazdirmaSirasi > yazdirmaSatiri)
                                {
                                    break;
                                }
                            }
                            reader2.Close();
                            reader2 = null;

                            // These ten 32-space lines go to the printer directly, without the
                            // filter, and advance the paper after the slip.
                            print1300.PrintTextLine("                                ", Printer.Options.Left);
                            print1300.PrintTextLine("                                ", Printer.Options.Left);
                            print1300.PrintTextLine("                                ", Printer.Options.Left);
                            print1300.PrintTextLine("                                ", Printer.Options.Left);
                            print1300.PrintTextLine("                                ", Printer.Options.Left);
                            print1300.PrintTextLine("                                ", Printer.Options.Left);
                            print1300.PrintTextLine("                                ", Printer.Options.Left);
                            print1300.PrintTextLine("                                ", Printer.Options.Left);
                            print1300.PrintTextLine("                                ", Printer.Options.Left);
                            print1300.PrintTextLine("                                ", Printer.Options.Left);

                            // A return value of 1 shows the "Kağıt Yok" message, and the job is
                            // still reported as printed.
                            if (print1300.WaitUntilPrintEnd() == 1)
                            {
                                System.Windows.Forms.MessageBox.Show("Kağıt Yok", "Printer problem");
                            }

                            print1300.Close();
                            print1300.Dispose();

                            pidionPrinterSonuc = true;
                        }
                        if (print1300.Open(0))
                        {
                            print1300.Close();
                            print1300.Dispose();
                        }                        
                    }
                    // An empty file skips the printer entirely and counts as success.
                    pidionPrinterSonuc = pidionPrinterSonuc || yazdirmaSatiri == 0;
                    break;
                }
                catch (Exception)
                {
                    // On an exception, the printer is closed if it can be opened, and the method
                    // waits 50 ms before the next try.
                    if (print1300.Open(0))
                    {
                        print1300.Close();
                    }

                    pidionPrinterSonuc = false;
                    Thread.Sleep(50);

                    // Because the counter is static, a process that has already failed four times
                    // gets only one attempt per later call.
                    pidionYazdirmaDenemeSayisi++;
                    if (pidionYazdirmaDenemeSayisi < 4)
                    {
                        continue;
                    }
                    else
                    {
                        break;
                    }
                }
            }
            return pidionPrinterSonuc;
            
            #endregion
        }


        /// <summary>
        /// Counts a document's detail rows by kind, entry/exit type, series, sequence and document
        /// type. It returns 0 when nothing matches or on a database error.
        /// </summary>
        public static int kalemAdedi(string tabloDetay, string evrakSeri, string evrakSira, string alisSatisTipi, string girisCikisTipi, string normalIade, string evrakTipi)
        {
            int sonuc = 0;
            // normalIade is accepted but not used in the filter, so normal lines and return lines
            // are counted together.
            string sql = "SELECT COUNT(*) AS MIKTAR FROM " + tabloDetay + " WHERE TIPI='" + alisSatisTipi + "' AND GIRISCIKISTIPI='" + girisCikisTipi + "' AND EVRAKSERI='" + evrakSeri + "' AND EVRAKSIRA='" + evrakSira + "' AND EVRAKTIPI='" + evrakTipi + "'";
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                SqlCeCommand cmd = new SqlCeCommand(sql, conn);
                SqlCeDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    sonuc = int.Parse(dr["MIKTAR"].ToString());
                }
                else
                {
                    sonuc = 0;
                }
                dr.Close();
                conn.Close();
            }
            catch (SqlCeException)
            {
                sonuc = 0;
                conn.Close();
            }
            return sonuc;
        }
    }
}
