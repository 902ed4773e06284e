/*
 * Uploads transfer documents from the local SQL Server CE database: DATMASTER headers, their
 * DATDETAY lines and the OKUTULANBARKODLAR scans of type DEPOTRANSFER. datAktarHepsi walks every
 * pending, non-cancelled header and calls datDetayAktarHepsi first. Only when that returns true
 * does it send the document's scans and then the header, so a header goes up only after its lines.
 * Each uploader builds a literal INSERT with values quoted by sqlMetni, submits it through RDA or
 * kontrolluAktar, and then deletes or flags the local row.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace TorbeLix
{
    partial class clsIslemler
    {
        #region "Veri Aktarım İşlemleri"
        /// <summary>
        /// Doubles single quotes so a value can sit inside a SQL string literal. For example,
        /// O'NEIL becomes O''NEIL, and null becomes an empty string.
        /// </summary>
        private static string sqlMetni(string deger)
        {
            return deger == null ? "" : deger.Replace("'", "''");
        }

        /// <summary>
        /// Returns true only if every pending line of the document was processed without an
        /// exception. A document with no pending lines also returns true, so its header still goes
        /// up.
        /// </summary>
        public bool datDetayAktarHepsi(bool aktarilaniSil, string evrakSeri, string evrakSira, string musteriDovizTipi)
        {
            bool donenSonuc = false;

            mbtws.Url = frmGiris.kullanilacalWS;
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();

                string sqlcommand;

                // Unlike the DATMASTER query, a null AKTARILDI also counts as pending here.
                sqlcommand = "SELECT * FROM DATDETAY WHERE (AKTARILDI=0 OR AKTARILDI IS NULL) AND EVRAKSERI=@evrakSeri AND EVRAKSIRA=@evrakSira";
                SqlCeCommand komut = new SqlCeCommand(sqlcommand, conn);
                komut.Parameters.AddWithValue("@evrakSeri", evrakSeri ?? "");
                komut.Parameters.AddWithValue("@evrakSira", evrakSira ?? "");
                SqlCeDataReader oku = komut.ExecuteReader();
                // This is the zero-based position of the line within this run and is written to
                // SIRANO.
                int satirSayisi = 0;

                SqlCeRemoteDataAccess rda = new SqlCeRemoteDataAccess(frmGiris.kullanilacakCesa, frmGiris.ceConnStringSirket);

                while (oku.Read())
                {
                    // FISNO becomes evrakSeri-evrakSira, for example "A" and "15" give "A-15".
                    // TARIH fills TARIH, TESLIMTARIHI and ODEMETARIHI. TIPI and GIRISCIKISTIPI are
                    // fixed to ALIS and GIRIS, KAYNAKDEPO goes to DEPOKODU, and DOVIZKURU is 1.
                    // ACIKLAMA reads "Etiket Mik:" followed by OKUMAMIKTARI and " Kasa Mik:"
                    // followed by KASAMIKTARI. ZAMAN comes from timeStamp of TARIH, and the local
                    // ID goes to TERMINALID.
                    sqlcommand = "SET DATEFORMAT ymd INSERT INTO STOKHAR2(SATIRTIPI,FISNO,EVRAKSERI,EVRAKSIRA,STOKKODU,MUSTERIKODU,TARIH,TESLIMTARIHI,ODEMETARIHI,MIKTAR,FIYAT,BIRIMFIYAT,BIRIMKODU,ISKONTO1,ISKONTO2,ISKONTO3,ISKONTO4,ISKONTOM,ISKONTO1TUTAR,ISKONTO2TUTAR,ISKONTO3TUTAR,ISKONTO4TUTAR,ISKONTOMTUTAR,ISKONTOTOPLAMI,DEPOKODU,HEDEFDEPO,PLASIYERKODU,SIRANO,TIPI,GIRISCIKISTIPI,IADEFIYAT,KDVORANI,KDVTOPLAMI,ARATOPLAM,GENELTOPLAM,ACIKLAMA,IRSALIYESERI,IRSALIYENO,IRSALIYETARIHI,DOVIZTIPI,DOVIZKURU,DOVIZTUTARI,OZELKOD,MUHASEBEKODU,IPTAL,ACIK,AKTARILDI,KAYITZAMANI,GUNCELLEMEZAMANI,FATURALASTIMI,MAMULMU,ANASTOKKODU,EVRAKTIPI,URETIMKONTROL,ADSSTOKIPTAL,KDVDAHILMI,YAZDIRMASAYISI,NORMALIADE,ZAMAN,ODEMETIPI,MASAYAZDIR,SEVKMUSTERIKODU,TERMINALID,OKUMAMIKTARI,KASAMIKTARI)" +
                        "VALUES('STOK','" + sqlMetni(evrakSeri) + "-" + sqlMetni(evrakSira) + "','" + sqlMetni(((oku["EVRAKSERI"])).ToString().ToUpper().Trim()) + "','" + sqlMetni(((oku["EVRAKSIRA"])).ToString().ToUpper().Trim()) + "','" + sqlMetni(((oku["STOKKODU"])).ToString()) + "','" + sqlMetni(((oku["MUSTERIKODU"])).ToString()) + "','" + string.Format("{0:yyyy-MM-dd HH:mm:ss}", oku["TARIH"]) + "','" + string.Format("{0:yyyy-MM-dd HH:mm:ss}", oku["TARIH"]) + "','" + string.Format("{0:yyyy-MM-dd HH:mm:ss}", oku["TARIH"]) + "','" + String.Format("{0:0.00}", (oku["MIKTAR"])).Replace(",", ".") + "','" + String.Format("{0:0.0000}", (oku["FIYAT"])).Replace(",", ".") + "','" + String.Format("{0:0.0000}", (oku["BIRIMFIYAT"])).Replace(",", ".") + "','" + sqlMetni(((oku["BIRIMKODU"])).ToString()) + "','" +
                        sqlMetni(((oku["ISKONTO1"])).ToString().Replace(",", ".")) + "','" + sqlMetni(((oku["ISKONTO2"])).ToString().Replace(",", ".")) + "','" + sqlMetni(((oku["ISKONTO3"])).ToString().Replace(",", ".")) + "','" + sqlMetni(((oku["ISKONTO4"])).ToString().Replace(",", ".")) + "','" + sqlMetni(((oku["ISKONTOM"])).ToString().Replace(",", ".")) + "','" +
                        @float.ParseStr((oku["ISKONTO1TUTAR"])).Replace(",", ".") + "','" + @float.ParseStr((oku["ISKONTO2TUTAR"])).Replace(",", ".") + "','" + @float.ParseStr((oku["ISKONTO3TUTAR"])).Replace(",", ".") + "','" + @float.ParseStr((oku["ISKONTO4TUTAR"])).Replace(",", ".") + "','" + @float.ParseStr((oku["ISKONTOMTUTAR"])).Replace(",", ".") + "','" + @float.ParseStr((oku["ISKONTOTOPLAMI"])).Replace(",", ".") + "','" +
                        sqlMetni(((oku["KAYNAKDEPO"])).ToString()) + "','" + sqlMetni(((oku["HEDEFDEPO"])).ToString()) + "','" + sqlMetni(((oku["PLASIYERKODU"])).ToString()) + "'," + satirSayisi + ",'ALIS','GIRIS','" + String.Format("{0:0.0000}", (oku["FIYAT"])).Replace(",", ".") + "','" + sqlMetni(((oku["KDVORANI"])).ToString().Replace(",", ".")) + "','" +
                        @float.ParseStr((oku["KDVTOPLAMI"])).Replace(",", ".") + "','" + sqlMetni(((oku["ARATOPLAM"])).ToString().Replace(",", ".")) + "','" + @float.ParseStr(oku["GENELTOPLAM"]).Replace(",", ".") + "','Etiket Mik:" + sqlMetni(((oku["OKUMAMIKTARI"])).ToString()) + " Kasa Mik:" + sqlMetni(((oku["KASAMIKTARI"])).ToString()) + "','" + sqlMetni(((oku["EVRAKSERI"])).ToString()) + "','" + sqlMetni(((oku["EVRAKSIRA"])).ToString()) + "','" + String.Format("{0:yyyy-MM-dd}", oku["TARIH"]) + "','" + sqlMetni(musteriDovizTipi) + "',1,'" +
                        @float.ParseStr((oku["GENELTOPLAM"])).Replace(",", ".") + "','" + sqlMetni(((oku["OZELKOD"])).ToString()) + "','','0',0,0,'" + String.Format("{0:yyyy-MM-dd}", oku["TARIH"]) + "','" + String.Format("{0:yyyy-MM-dd}", oku["TARIH"]) + "',0,0,'" + sqlMetni(((oku["STOKKODU"])).ToString()) +
                        "','" + sqlMetni(((oku["EVRAKTIPI"])).ToString()) + "',0,0,0,0,'NORMAL','" + timeStamp(DateTime.Parse(((oku["TARIH"])).ToString())).ToString() + "','ACIK',0,'" + sqlMetni(((oku["MUSTERIKODU"])).ToString()) + "','" + sqlMetni(((oku["ID"])).ToString()) + "','" +
                        sqlMetni(((oku["OKUMAMIKTARI"])).ToString()) + "','" + sqlMetni(((oku["KASAMIKTARI"])).ToString()) + "')";

                    bool donenCevap = false;
                    // Both "RDA" and "WS" use SubmitSql here; only other values of aktarimTipi go
                    // through kontrolluAktar. okutulanBarkodlariAktar splits these cases
                    // differently.
                    if (TorbeLix.PlasiyerBilgileri.aktarimTipi == "RDA" || TorbeLix.PlasiyerBilgileri.aktarimTipi == "WS")
                    {
                        rda.SubmitSql(sqlcommand,frmGiris.connStringSirket);

                        donenCevap = true;
                    }
                    else
                    {
                        do
                        {
                            try
                            {

                                string Id = ((((oku["ID"])).ToString()));
                                string EvrakSeri = ((((oku["EVRAKSERI"])).ToString()));
                                string EvrakSira = ((((oku["EVRAKSIRA"])).ToString()));
                                string Plasiyer = ((((oku["PLASIYERKODU"])).ToString()));

                                // A false reply becomes an exception. The outer catch shows it and
                                // the method returns false, so datAktarHepsi skips this document's
                                // scans and header.
                                donenCevap = mbtws.kontrolluAktar("535353", sqlcommand, "STOKHAR2", Id, EvrakSeri, EvrakSira, Plasiyer);
                                if (donenCevap != true) throw new InvalidOperationException("Aktarım başarısız: STOKHAR2");
                            }
                            catch { throw; }
                        } while (donenCevap != true);
                    }

                    String Aktar = "";

                    // The local line is deleted or flagged only after donenCevap is true.
                    if (aktarilaniSil == true)
                    {
                        if (donenCevap == true)
                        {
                            Aktar = "DELETE FROM DATDETAY WHERE ID=" + (((oku["ID"])).ToString());
                        }
                    }
                    else
                    {
                        if (donenCevap == true)
                        {
                            Aktar = "UPDATE DATDETAY SET AKTARILDI=1 WHERE ID=" + (((oku["ID"])).ToString());
                        }
                    }

                    if (Aktar != "")
                    {
                        SqlCeCommand aktarildiKomut = new SqlCeCommand(Aktar, conn);
                        aktarildiKomut.ExecuteNonQuery();
                        aktarildiKomut.Dispose();
                        aktarildiKomut = null;
                    }



                    satirSayisi++;
                }

                rda.Dispose();
                rda = null;

                conn.Close();
                // donenSonuc becomes true only after the loop has finished without an exception.
                donenSonuc = true;
            }
            catch (Exception Ex)
            {
                donenSonuc = false;
                MessageBox.Show("" + (Ex.Message));
                conn.Close();
            }
            conn.Dispose();
            conn = null;
            return donenSonuc;
        }

        /// <summary>
        /// Sends the header of one document to IRSALIYEMASTER2. The AKTARILDI=0 AND IPTAL=0 filter
        /// skips cancelled or already-sent headers. Errors are shown in a message box and not
        /// returned to the caller.
        /// </summary>
        public void datMasterAktar(bool aktarilaniSil, string evrakSeri, string evrakSira, string musteriDovizTipi)
        {
            mbtws.Url = frmGiris.kullanilacalWS;
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();

                string sqlcommand;

                sqlcommand = "SELECT * FROM DATMASTER WHERE AKTARILDI=0 AND IPTAL=0 AND EVRAKSERI=@evrakSeri AND EVRAKSIRA=@evrakSira";
                SqlCeCommand komut = new SqlCeCommand(sqlcommand, conn);
                komut.Parameters.AddWithValue("@evrakSeri", evrakSeri ?? "");
                komut.Parameters.AddWithValue("@evrakSira", evrakSira ?? "");
                SqlCeDataReader oku = komut.ExecuteReader();

                SqlCeRemoteDataAccess rda = new SqlCeRemoteDataAccess(frmGiris.kullanilacakCesa, frmGiris.ceConnStringSirket);

                while (oku.Read())
                {
                    // Series and sequence are upper-cased, trimmed and written to both the EVRAK
                    // and IRSALIYE columns. The plain, ISKONTOSUZ and SH total groups all receive
                    // the same ARATOPLAM, KDVTOPLAM and GENELTOPLAM. KDV1 to KDV5 carry the fixed
                    // rates 1, 8, 18, 20 and 0, each paired with siparisKDVToplamiOranaGore for
                    // that rate. CIKISDEPO goes to DEPOKODU and GIRISDEPO goes to HEDEFDEPOKODU.
                    sqlcommand = "SET DATEFORMAT ymd INSERT INTO IRSALIYEMASTER2(EVRAKSERI,EVRAKSIRA,IRSALIYESERI,IRSALIYENO,MUSTERIKODU,ADRESNO,TIPI,FISNO,TARIH,TESLIMTARIHI,ODEMETARIHI,MALFAZLASIKDV,MUSTERIISKONTOTOPLAMI,EVRAKISKONTOTOPLAMI,URUNISKONTOSUTOPLAMI,ARATOPLAM,KDVTUTARI,GENELTOPLAM,ISKONTOSUZARATOPLAM,ISKONTOSUZKDVTUTARI,ISKONTOSUZGENELTOPLAM,SHARATOPLAM,SHKDVTUTARI,SHGENELTOPLAM,ACIKLAMA,DOVIZTIPI,DOVIZKURU,DOVIZTUTARI,AKTARILDI,IPTAL,KDV1,KDV1TOPLAM,KDV2,KDV2TOPLAM,KDV3,KDV3TOPLAM,KDV4,KDV4TOPLAM,KDV5,KDV5TOPLAM,DEPOKODU,HEDEFDEPOKODU,OZELKOD,ODEMETIPI,EVRAKTIPI,PLASIYERKODU,ZAMAN,ISARETKOY,TERMINALID)" +
                        "VALUES ('" + sqlMetni(((oku["EVRAKSERI"])).ToString().ToUpper().Trim()) + "','" + sqlMetni(((oku["EVRAKSIRA"])).ToString().ToUpper().Trim()) + "','" + sqlMetni(((oku["EVRAKSERI"])).ToString().ToUpper().Trim()) + "','" + sqlMetni(oku["EVRAKSIRA"].ToString().ToUpper().Trim()) + "','" + sqlMetni(((oku["MUSTERIKODU"])).ToString()) + "',0,'ALIS','" + sqlMetni(((oku["FISNO"])).ToString()) + "','" + String.Format("{0:yyyy-MM-dd HH:mm:ss}", oku["TARIH"]) + "','" + String.Format("{0:yyyy-MM-dd}", oku["TARIH"]) + "','" +
                        string.Format("{0:yyyy-MM-dd}", oku["TARIH"]) + "',0,0,0,0,'" + @float.ParseStr((oku["ARATOPLAM"])).Replace(",", ".") + "','" + @float.ParseStr((oku["KDVTOPLAM"])).Replace(",", ".") + "','" + @float.ParseStr(oku["GENELTOPLAM"]).Replace(",", ".") + "','" + @float.ParseStr((oku["ARATOPLAM"])).Replace(",", ".") + "','" +
                        @float.ParseStr((oku["KDVTOPLAM"])).Replace(",", ".") + "','" + @float.ParseStr(oku["GENELTOPLAM"]).Replace(",", ".") + "','" + @float.ParseStr((oku["ARATOPLAM"])).Replace(",", ".") + "','" +
                        @float.ParseStr((oku["KDVTOPLAM"])).Replace(",", ".") + "','" + @float.ParseStr(oku["GENELTOPLAM"]).Replace(",", ".") + "','" + sqlMetni(((oku["ACIKLAMA"])).ToString()) + "','" + sqlMetni(musteriDovizTipi) + "',1,'" +
                        @float.ParseStr((oku["GENELTOPLAM"])).Replace(",", ".") + "',0,0,1,'" + @float.ParseStr(clsEvrakTek.siparisKDVToplamiOranaGore("0", ((oku["EVRAKSERI"])).ToString(), ((oku["EVRAKSIRA"])).ToString(), 1, "DATDETAY", "DATMASTER")).Replace(",", ".") +
                        "',8,'" + @float.ParseStr(clsEvrakTek.siparisKDVToplamiOranaGore("0", ((oku["EVRAKSERI"])).ToString(), ((oku["EVRAKSIRA"])).ToString(), 8, "DATDETAY", "DATMASTER")).Replace(",", ".") +
                        "',18,'" + @float.ParseStr(clsEvrakTek.siparisKDVToplamiOranaGore("0", ((oku["EVRAKSERI"])).ToString(), ((oku["EVRAKSIRA"])).ToString(), 18, "DATDETAY", "DATMASTER")).Replace(",", ".") +
                        "',20,'" + @float.ParseStr(clsEvrakTek.siparisKDVToplamiOranaGore("0", ((oku["EVRAKSERI"])).ToString(), ((oku["EVRAKSIRA"])).ToString(), 20, "DATDETAY", "DATMASTER")).Replace(",", ".") +
                        "',0,'" + @float.ParseStr(clsEvrakTek.siparisKDVToplamiOranaGore("0", ((oku["EVRAKSERI"])).ToString(), ((oku["EVRAKSIRA"])).ToString(), 0, "DATDETAY", "DATMASTER")).Replace(",", ".") + "','" + sqlMetni(((oku["CIKISDEPO"])).ToString()) +
                        "','" + sqlMetni(((oku["GIRISDEPO"])).ToString()) + "','" + sqlMetni(((oku["OZELKOD"])).ToString()) + "','ACIK','" + sqlMetni(((oku["EVRAKTIPI"])).ToString()) + "','" + sqlMetni(((oku["PLASIYERKODU"])).ToString()) + "','" + timeStamp(DateTime.Parse(((oku["TARIH"])).ToString())) + "','','" + sqlMetni(((oku["ID"])).ToString()) + "')";

                    bool donenCevap = false;

                    // This uses the same mode split as datDetayAktarHepsi, so a document's lines
                    // and its header travel the same way.
                    if (TorbeLix.PlasiyerBilgileri.aktarimTipi == "RDA" || TorbeLix.PlasiyerBilgileri.aktarimTipi == "WS")
                    {
                    rda.SubmitSql(sqlcommand,frmGiris.connStringSirket);
                    donenCevap = true;
                    }
                    else
                    {

                        do
                        {
                            try
                            {
                                donenCevap = mbtws.kontrolluAktar("535353", sqlcommand, "IRSALIYEMASTER2", ((oku["ID"])).ToString(), ((oku["EVRAKSERI"])).ToString(), ((oku["EVRAKSIRA"])).ToString(), ((oku["PLASIYERKODU"])).ToString());
                                if (donenCevap != true) throw new InvalidOperationException("Aktarım başarısız: IRSALIYEMASTER2");
                            }

                            catch (Exception Ex)
                            {
                                Ex.ToString();
                                // The rethrow reaches the outer catch, which shows the message and
                                // leaves this header pending.
                                throw;
                            }
                        } while (donenCevap != true);
                    }

                    String Aktar = "";

                    if (aktarilaniSil == true)
                    {
                        if (donenCevap == true)
                        {
                            Aktar = "DELETE FROM DATMASTER WHERE ID=" + (((oku["ID"])).ToString());
                        }
                    }
                    else
                    {
                        if (donenCevap == true)
                        {
                            Aktar = "UPDATE DATMASTER SET AKTARILDI=1 WHERE ID=" + (((oku["ID"])).ToString());
                        }
                    }

                    if (Aktar != "")
                    {
                        SqlCeCommand aktarildiKomut = new SqlCeCommand(Aktar, conn);
                        aktarildiKomut.ExecuteNonQuery();
                        aktarildiKomut.Dispose();
                        aktarildiKomut = null;
                    }
                }

                oku.Close();
                oku.Dispose();
                oku = null;

                rda.Dispose();
                rda = null;

                conn.Close();
            }
            catch (Exception Ex)
            {
                MessageBox.Show("" + (Ex.Message));
                conn.Close();
            }
            conn.Dispose();
            conn = null;
        }

        /// <summary>
        /// Sends every pending document in order: lines first, then scans, then the header. The
        /// currency of customer "0" is looked up once and used for all of them.
        /// </summary>
        public void datAktarHepsi(bool aktarilaniSil)
        {

            mbtws.Url = frmGiris.kullanilacalWS;

            string musteriDovizTipi = musteriBilgileriniYukle("0");
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();

                string sqlcommand;

                // There is no series filter, so every pending header is visited. Each nested call
                // opens its own connection while this reader stays open.
                sqlcommand = "SELECT * FROM DATMASTER WHERE AKTARILDI=0 AND IPTAL=0";
                SqlCeCommand komut = new SqlCeCommand(sqlcommand, conn);
                SqlCeDataReader oku = komut.ExecuteReader();
                while (oku.Read())
                {
                    // The scans and the header are sent only when every line went up. If a line
                    // fails, the whole document stays pending for a later run.
                    if (datDetayAktarHepsi(aktarilaniSil, ((oku["EVRAKSERI"])).ToString(), ((oku["EVRAKSIRA"])).ToString(), musteriDovizTipi) == true)
                    {
                        okutulanBarkodlariAktar(aktarilaniSil, ((oku["EVRAKSERI"])).ToString(), ((oku["EVRAKSIRA"])).ToString(), "DEPOTRANSFER");
                        datMasterAktar(aktarilaniSil, ((oku["EVRAKSERI"])).ToString(), ((oku["EVRAKSIRA"])).ToString(), musteriDovizTipi);
                    }
                }
                oku.Close();
                oku.Dispose();
                oku = null;

                conn.Close();
            }
            catch (Exception Ex)
            {
                MessageBox.Show("" + (Ex.Message));
                conn.Close();
            }
            conn.Dispose();
            conn = null;
        }


        /// <summary>
        /// Sends all scans of one document, whatever their AKTARILDI value. The server row always
        /// gets AKTARILDI 0, and its series, sequence and type are taken from the parameters rather
        /// than from the row.
        /// </summary>
        public bool okutulanBarkodlariAktar(bool aktarilaniSil, string evrakSeri, string evrakSira, string evrakTipi)
        {
            bool donenSonuc = false;

            mbtws.Url = frmGiris.kullanilacalWS;
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();

                string sqlcommand;

                sqlcommand = "SELECT * FROM OKUTULANBARKODLAR WHERE EVRAKSERI=@evrakSeri AND EVRAKSIRA=@evrakSira AND EVRAKTIPI=@evrakTipi";
                SqlCeCommand komut = new SqlCeCommand(sqlcommand, conn);
                komut.Parameters.AddWithValue("@evrakSeri", evrakSeri ?? "");
                komut.Parameters.AddWithValue("@evrakSira", evrakSira ?? "");
                komut.Parameters.AddWithValue("@evrakTipi", evrakTipi ?? "");
                SqlCeDataReader oku = komut.ExecuteReader();
                int satirSayisi = 0;

                SqlCeRemoteDataAccess rda = new SqlCeRemoteDataAccess(frmGiris.kullanilacakCesa, frmGiris.ceConnStringSirket);

                while (oku.Read())
                {
                    sqlcommand = "SET DATEFORMAT ymd INSERT INTO OKUTULANBARKODLAR (TARIH,EVRAKSERI,EVRAKSIRA,EVRAKTIPI," +
                        "OKUTULANBARKOD,STOKKODU,PLASIYERKODU,AKTARILDI,GIRISCIKISTIPI,TERMINALID) " +
                        " VALUES ('" + string.Format("{0:yyyy-MM-dd HH:mm:ss}", oku["TARIH"]) + "','" + sqlMetni(evrakSeri) + "','"
                        + sqlMetni(evrakSira) + "','" + sqlMetni(evrakTipi) + "','" +
                        sqlMetni(((oku["OKUTULANBARKOD"])).ToString()) + "','" + sqlMetni(((oku["STOKKODU"])).ToString()) + "','" + sqlMetni(((oku["PLASIYERKODU"])).ToString()) + "',0,'" + sqlMetni(((oku["GIRISCIKISTIPI"])).ToString()) + "','" + sqlMetni(((oku["ID"])).ToString()) + "')";

                    bool donenCevap = false;

                    // Only "RDA" uses SubmitSql here; "WS" and every other value go through
                    // kontrolluAktar.
                    if (TorbeLix.PlasiyerBilgileri.aktarimTipi == "RDA")
                    {
                    rda.SubmitSql(sqlcommand,frmGiris.connStringSirket);
                    donenCevap = true;
                    }
                    else
                    {
                        do
                        {
                            try
                            {
                                donenCevap = mbtws.kontrolluAktar("535353", sqlcommand, "OKUTULANBARKODLAR", ((oku["ID"])).ToString(), ((oku["EVRAKSERI"])).ToString(), ((oku["EVRAKSIRA"])).ToString(), ((oku["PLASIYERKODU"])).ToString());
                                // A false reply throws, so the outer catch makes the method return
                                // false after showing the message.
                                if (donenCevap != true) throw new InvalidOperationException("Aktarım başarısız: OKUTULANBARKODLAR");

                            }
                            catch { throw; }
                        } while (donenCevap != true);
                    }

                    String Aktar = "";

                    if (aktarilaniSil == true)
                    {
                        if (donenCevap == true)
                        {
                            Aktar = "DELETE FROM OKUTULANBARKODLAR WHERE ID=" + (((oku["ID"])).ToString());
                        }
                    }
                    else
                    {
                        if (donenCevap == true)
                        {
                            Aktar = "UPDATE OKUTULANBARKODLAR SET AKTARILDI=1 WHERE ID=" + (((oku["ID"])).ToString());
                        }
                    }

                    if (Aktar != "")
                    {
                        SqlCeCommand aktarildiKomut = new SqlCeCommand(Aktar, conn);
                        aktarildiKomut.ExecuteNonQuery();
                        aktarildiKomut.Dispose();
                        aktarildiKomut = null;
                    }



                    satirSayisi++;
                }

                rda.Dispose();
                rda = null;

                conn.Close();
                // True only when every scan row was processed; datAktarHepsi does not check this
                // result before sending the header.
                donenSonuc = true;
            }
            catch (Exception Ex)
            {
                donenSonuc = false;
                MessageBox.Show("" + (Ex.Message));
                conn.Close();
            }
            conn.Dispose();
            conn = null;
            return donenSonuc;
        }
        #endregion
    }
}
