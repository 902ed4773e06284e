/*
 * Builds a collection receipt for the current document as a text file and prints it. The layout
 * depends on the printer model in PlasiyerBilgileri.yazici2, the language in PlasiyerBilgileri.dil
 * and, for one model, the company name. Every layout reads the collection rows from the local
 * company database through one shared connection, writes them to Evraklar\Tahsilat.txt and closes
 * the connection. After the file is closed, frmGiris.yazdirmaTipi selects the print routine, and a
 * second copy can follow. When online ordering or invoicing is on, the account movements are then
 * transferred.
 */
namespace TorbeLix
{
    using System;
    using System.Resources;
    using System.Windows.Forms;
    using System.Data.SqlServerCe;

    public partial class frmTahsilat : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs every step in order: choose a line count, write the file, close it, print it, then
        /// transfer. Printing reads the file, so the writer has to be closed first.
        /// </summary>
        private void btnTahsilatYazdir_Click____(object sender, System.EventArgs e)
        {
            // The button is disabled and the wait cursor shown for the whole run, so a second tap
            // cannot start another print while this one works. Both are restored only at the end,
            // after printing and the transfer.
            btnTahsilatYazdir.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;

            // The line count comes from the radio buttons on the form, not from yazici2, which
            // picks the layout, so the two settings can differ. Only direkYazdir0, 1 and 2 receive
            // it. Example: with the Argox radio checked it is 47, and with no radio matched it
            // stays 130, the same as Epson.
            int satirSayisi = 130;
            if (radioEpson.Checked == true)
            {
                satirSayisi = 130;
            }
            else if (radioAdp400.Checked == true)
            {
                satirSayisi = 60;
            }
            else if (radioJoliMark.Checked == true)
            {
                satirSayisi = 80;
            }
            else if (radioPidion.Checked == true)
            {
                satirSayisi = 32;
            }
            else if (radioArgox.Checked == true)
            {
                satirSayisi = 47;
            }
            else
            {
                satirSayisi = 130;
            }

            // One connection serves whichever layout branch runs. Each branch that writes a layout
            // closes it once its reader is done.
            SqlCeConnection CeConnSirket = new SqlCeConnection(frmGiris.ceConnStringSirket);
            CeConnSirket.Open();

            // The receipt goes in an Evraklar folder beside the company database. The folder is
            // created on first use.
            string dosyaAdVeYolu = frmGiris.ceSirketDbYol + "\\Evraklar\\";
            if (System.IO.Directory.Exists(dosyaAdVeYolu) == false)
            {
                System.IO.Directory.CreateDirectory(dosyaAdVeYolu);
            }
            dosyaAdVeYolu = dosyaAdVeYolu + "\\Tahsilat.txt";
            // The old receipt is removed so the file holds only this print. The writer below also
            // opens with append set to false.
            if (System.IO.File.Exists(dosyaAdVeYolu) == true)
            {
                System.IO.File.Delete(dosyaAdVeYolu);
            }
            // Encoding.Default is the system ANSI code page, so each character is written as a
            // single byte in that code page.
            System.IO.TextWriter Stream1 = new System.IO.StreamWriter(dosyaAdVeYolu, false, System.Text.Encoding.Default);

            // These four models share the narrow layouts below. Which one is used depends on the
            // language and on the model.
            if (PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.ADP400 ||
                PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.PIDION1500 ||
                PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.PIDION1300 ||
                PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.ARGOX3230B)
            {
                // Dutch on any model but the Argox, or either Pidion model whatever the language,
                // takes this 32-column layout; Dutch Argox takes its own layout below. The
                // branches below are tested only when this condition is false.
                if ((PlasiyerBilgileri.dil == PlasiyerBilgileri.dilSecenekleri.NL && PlasiyerBilgileri.yazici2 != PlasiyerBilgileri.yaziciTipleri.ARGOX3230B) ||
                    PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.PIDION1300 ||
                    PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.PIDION1500)
                {
                    Stream1.WriteLine(bosluk(32));
                    Stream1.WriteLine("--------------------------------");
                    Stream1.WriteLine("     BEWIJS VAN BETALING        ");
                    Stream1.WriteLine("--------------------------------");
                    // The date and time shown come from DateTime.Now. The query filters on
                    // DateTime.Today.
                    Stream1.WriteLine("Datum : " + System.DateTime.Now.ToString("dd.MM.yyyy"));
                    Stream1.WriteLine("Uur   : " + System.DateTime.Now.ToString("HH:mm"));
                    Stream1.WriteLine("Nummer:" + txtEvrakSeri.Text + "-" + txtEvrakSira.Text);
                    Stream1.WriteLine("Klant Nummer:" + lblMusteriKodu.Text);
                    Stream1.WriteLine("Naam  :" + lblMusteriUnvan.Text);
                    Stream1.WriteLine(bosluk(32));
                    // Takes today's rows of type TAHSILAT with HAREKETTURU 'A' and GELENMI not
                    // 'E', for this customer and this document series and sequence. ALACAK is read
                    // as TOPLAM. Only the date is written into the SQL text; the other values are
                    // parameters.
                    SqlCeCommand CeKomut = new SqlCeCommand("SELECT CH.MUSTERIKODU, M.UNVAN, CH.ACIKLAMA,CH.ALACAK AS TOPLAM,CH.KAYITZAMANI,CH.BANKA,CH.SUBE,CH.CEKNO FROM CARIHAREKETLER CH, MUSTERI M WHERE CH.MUSTERIKODU=M.MUSTERIKODU AND CH.GELENMI<>'E' AND EVRAKTIPI='TAHSILAT' AND CH.HAREKETTURU='A' AND CH.TARIH='" + string.Format("{0:yyyy-MM-dd}", System.DateTime.Today) + "' AND CH.MUSTERIKODU=@musteriKodu AND CH.FATURAEVRAKSERI=@evrakSeri AND CH.FATURAEVRAKSIRA=@evrakSira", CeConnSirket);
                    // A null musteriKodu is sent as an empty string, so the query then matches
                    // only rows that have an empty customer code.
                    CeKomut.Parameters.AddWithValue("@musteriKodu", musteriKodu ?? "");
                    CeKomut.Parameters.AddWithValue("@evrakSeri", txtEvrakSeri.Text);
                    CeKomut.Parameters.AddWithValue("@evrakSira", txtEvrakSira.Text);
                    float toplamhangi = 0;
                    // All row lines are written while the reader is open, so the connection cannot
                    // be closed until the loop ends.
                    SqlCeDataReader CeDr = CeKomut.ExecuteReader();
                    Stream1.WriteLine("--------------------------------");
                    Stream1.WriteLine("BETALING                   TOTAL");
                    Stream1.WriteLine("--------------------------------");
                    while (CeDr.Read())
                    {

                        // The Turkish payment names are replaced after the text is fitted to 10
                        // characters, so the replaced word changes the length. NAKIT (5) becomes
                        // CONTANT (7), and CEK (3) becomes PERBANK (7).
                        Stream1.WriteLine(clsYazdir.soldanOkuSolaDayali(CeDr["ACIKLAMA"].ToString(), 10).Replace("NAKIT", "CONTANT").Replace("KREDIKARTI", "PINBETALING").Replace("CEK", "PERBANK") + "         " + clsYazdir.soldanOkuSagaDayali(clsYazdir.sayiCevir(CeDr["TOPLAM"].ToString(), 2), 10));
                        // TOPLAM is parsed again as a float with the current culture for the
                        // running total. A NULL amount gives an empty string, and float.Parse
                        // throws on that.
                        toplamhangi += (float)float.Parse(CeDr["TOPLAM"].ToString());
                    }
                    // The reader is closed before the connection. The text writer stays open for
                    // the footer.
                    CeDr.Close();
                    CeConnSirket.Close();
                    Stream1.WriteLine(bosluk(32));
                    // The total goes through the same sayiCevir two-decimal formatting as the row
                    // amounts.
                    Stream1.WriteLine("TOTAAL : " + clsYazdir.soldanOkuSolaDayali(clsYazdir.sayiCevir(toplamhangi.ToString(), 2), 23));
                    Stream1.WriteLine("--------------------------------");
                    Stream1.WriteLine("TOTAAL OPENSTAANDE POSTEN       ");
                    // The date and the balance label text are joined with no separator, so any
                    // spacing has to come from lblUstBakiye.Text.
                    Stream1.WriteLine("PER :" + System.DateTime.Now.ToString("dd.MM.yyyy") + lblUstBakiye.Text);
                    // Five bosluk(32) lines end the receipt after the balance.
                    Stream1.WriteLine(bosluk(32));
                    Stream1.WriteLine(bosluk(32));
                    Stream1.WriteLine(bosluk(32));
                    Stream1.WriteLine(bosluk(32));
                    Stream1.WriteLine(bosluk(32));
                
                }
                else if (PlasiyerBilgileri.dil == PlasiyerBilgileri.dilSecenekleri.NL &&
                    PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.ARGOX3230B)
                {
                    // Same content as the 32-column branch above. Only the gap inside each payment
                    // row differs.
                    Stream1.WriteLine(bosluk(32));
                    Stream1.WriteLine("--------------------------------");
                    Stream1.WriteLine("     BEWIJS VAN BETALING        ");
                    Stream1.WriteLine("--------------------------------");
                    Stream1.WriteLine("Datum : " + System.DateTime.Now.ToString("dd.MM.yyyy"));
                    Stream1.WriteLine("Uur   : " + System.DateTime.Now.ToString("HH:mm"));
                    Stream1.WriteLine("Nummer:" + txtEvrakSeri.Text + "-" + txtEvrakSira.Text);
                    Stream1.WriteLine("Klant Nummer:" + lblMusteriKodu.Text);
                    Stream1.WriteLine("Naam  :" + lblMusteriUnvan.Text);
                    Stream1.WriteLine(bosluk(32));
                    SqlCeCommand CeKomut = new SqlCeCommand("SELECT CH.MUSTERIKODU, M.UNVAN, CH.ACIKLAMA,CH.ALACAK AS TOPLAM,CH.KAYITZAMANI,CH.BANKA,CH.SUBE,CH.CEKNO FROM CARIHAREKETLER CH, MUSTERI M WHERE CH.MUSTERIKODU=M.MUSTERIKODU AND CH.GELENMI<>'E' AND EVRAKTIPI='TAHSILAT' AND CH.HAREKETTURU='A' AND CH.TARIH='" + string.Format("{0:yyyy-MM-dd}", System.DateTime.Today) + "' AND CH.MUSTERIKODU=@musteriKodu AND CH.FATURAEVRAKSERI=@evrakSeri AND CH.FATURAEVRAKSIRA=@evrakSira", CeConnSirket);
                    CeKomut.Parameters.AddWithValue("@musteriKodu", musteriKodu ?? "");
                    CeKomut.Parameters.AddWithValue("@evrakSeri", txtEvrakSeri.Text);
                    CeKomut.Parameters.AddWithValue("@evrakSira", txtEvrakSira.Text);
                    float toplamhangi = 0;
                    SqlCeDataReader CeDr = CeKomut.ExecuteReader();
                    Stream1.WriteLine("--------------------------------");
                    Stream1.WriteLine("BETALING                   TOTAL");
                    Stream1.WriteLine("--------------------------------");
                    while (CeDr.Read())
                    {

                        // The gap here is 12 characters, against 9 in the other Dutch layout, so
                        // the amount column sits three characters further right.
                        Stream1.WriteLine(clsYazdir.soldanOkuSolaDayali(CeDr["ACIKLAMA"].ToString(), 10).Replace("NAKIT", "CONTANT").Replace("KREDIKARTI", "PINBETALING").Replace("CEK", "PERBANK") + "            " + clsYazdir.soldanOkuSagaDayali(clsYazdir.sayiCevir(CeDr["TOPLAM"].ToString(), 2), 10));
                        toplamhangi += (float)float.Parse(CeDr["TOPLAM"].ToString());
                    }
                    CeDr.Close();
                    CeConnSirket.Close();
                    Stream1.WriteLine(bosluk(32));
                    Stream1.WriteLine("TOTAAL : " + clsYazdir.soldanOkuSolaDayali(clsYazdir.sayiCevir(toplamhangi.ToString(), 2), 23));
                    Stream1.WriteLine("--------------------------------");
                    Stream1.WriteLine("TOTAAL OPENSTAANDE POSTEN       ");
                    Stream1.WriteLine("PER :" + System.DateTime.Now.ToString("dd.MM.yyyy") + lblUstBakiye.Text);
                    Stream1.WriteLine(bosluk(32));
                    Stream1.WriteLine(bosluk(32));
                    Stream1.WriteLine(bosluk(32));
                    Stream1.WriteLine(bosluk(32));
                    Stream1.WriteLine(bosluk(32));
                    
                }
                else if (PlasiyerBilgileri.dil == PlasiyerBilgileri.dilSecenekleri.TR &&
                    PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.ADP400)
                {
                    // This Turkish ADP400 layout has no labels. The date, time, customer code and
                    // name are placed only by their position and by blank lines.
                    Stream1.WriteLine(bosluk(32));
                    Stream1.WriteLine(bosluk(32));
                    Stream1.WriteLine(bosluk(43) + System.DateTime.Now.ToString("dd.MM.yyyy"));
                    Stream1.WriteLine(bosluk(32));
                    Stream1.WriteLine(bosluk(43) + System.DateTime.Now.ToString("HH:mm"));

                    Stream1.WriteLine("         " + lblMusteriKodu.Text);
                    Stream1.WriteLine(lblMusteriUnvan.Text);
                    // Same filter as the Dutch query, but it also reads the customer's address,
                    // city, district, tax office and tax number from MUSTERI.
                    SqlCeCommand CeKomut = new SqlCeCommand("SELECT CH.MUSTERIKODU, M.IL,M.ILCE,M.UNVAN,M.ADRES,M.VERGIDAIRESI,M.VERGINUMARASI, CH.ACIKLAMA,CH.ALACAK AS TOPLAM,CH.KAYITZAMANI,CH.BANKA,CH.SUBE,CH.CEKNO FROM CARIHAREKETLER CH, MUSTERI M WHERE CH.MUSTERIKODU=M.MUSTERIKODU AND CH.GELENMI<>'E' AND EVRAKTIPI='TAHSILAT' AND CH.HAREKETTURU='A' AND CH.TARIH='" + string.Format("{0:yyyy-MM-dd}", System.DateTime.Today) + "' AND CH.MUSTERIKODU=@musteriKodu AND CH.FATURAEVRAKSERI=@evrakSeri AND CH.FATURAEVRAKSIRA=@evrakSira", CeConnSirket);
                    CeKomut.Parameters.AddWithValue("@musteriKodu", musteriKodu ?? "");
                    CeKomut.Parameters.AddWithValue("@evrakSeri", txtEvrakSeri.Text);
                    CeKomut.Parameters.AddWithValue("@evrakSira", txtEvrakSira.Text);
                    float toplamhangi = 0;
                    SqlCeDataReader CeDr = CeKomut.ExecuteReader();
                    // sayac counts the rows read. It controls the one-time address block and the
                    // padding after the footer.
                    int sayac = 0;
                    while (CeDr.Read())
                    {
                        // The customer fields come from the joined MUSTERI row, and every row
                        // belongs to the same customer, so the block is printed once from the
                        // first row. With no rows, the address block is not printed.
                        if (sayac == 0)
                        {
                            Stream1.WriteLine(CeDr["ADRES"].ToString());
                            Stream1.WriteLine(CeDr["IL"].ToString() + "/ " + CeDr["ILCE"].ToString());
                            Stream1.WriteLine(bosluk(15) + CeDr["VERGIDAIRESI"].ToString() + bosluk(20) + CeDr["VERGINUMARASI"].ToString());
                            Stream1.WriteLine(bosluk(32));
                            Stream1.WriteLine(bosluk(32));
                        }
                        // Each row holds the description (10), a bosluk(10) gap, the cheque number
                        // fitted to 25 and the amount fitted to 10.
                        Stream1.WriteLine(clsYazdir.soldanOkuSolaDayali(CeDr["ACIKLAMA"].ToString(), 10) + bosluk(10) + clsYazdir.soldanOkuSagaDayali(CeDr["CEKNO"].ToString(), 25) + clsYazdir.soldanOkuSagaDayali(clsYazdir.sayiCevir(CeDr["TOPLAM"].ToString(), 2), 10));
                        toplamhangi += (float)float.Parse(CeDr["TOPLAM"].ToString());
                        sayac++;
                    }
                    CeDr.Close();
                    CeConnSirket.Close();
                    Stream1.WriteLine(bosluk(32));
                    Stream1.WriteLine("---------------------------------------------------------");
                    Stream1.WriteLine("TOPLAM TAHSILAT TUTARI: " + clsYazdir.soldanOkuSolaDayali(clsYazdir.sayiCevir(toplamhangi.ToString(), 2), 23));
                    Stream1.WriteLine("---------------------------------------------------------");
                    Stream1.WriteLine("SON BAKIYE :" + lblUstBakiye.Text);
                    Stream1.WriteLine(bosluk(32));
                    Stream1.WriteLine(bosluk(32));
                    Stream1.WriteLine(bosluk(32));
                    Stream1.WriteLine(bosluk(32));
                    Stream1.WriteLine(bosluk(32));
                    // More rows mean fewer filler lines, so the salesperson line moves by a fixed
                    // offset. Example: sayac 3 runs 47 - 23 = 24 times, and 0 rows run 27 times.
                    // From 27 rows on, the loop does not run.
                    for (int i = 0; i < 47 - (sayac + 20); i++)
                    {
                        Stream1.WriteLine(bosluk(32));
                    }
                    // The last line is the salesperson code fitted to 25, a bosluk(5) gap and the
                    // customer name fitted to 30.
                    Stream1.WriteLine(clsYazdir.soldanOkuSolaDayali(frmGiris.plasiyerKodu, 25) + bosluk(5) + clsYazdir.soldanOkuSolaDayali(lblMusteriUnvan.Text, 30));
                }
            }
            //JolMark
            else if (PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.JOLIMARK)
            {
                // The JoliMark layout pads lines with bosluk(60). Its table rulers and header are
                // 83 characters wide.
                Stream1.WriteLine(bosluk(60));
                Stream1.WriteLine("                  TAHSILAT MAKBUZU                              ");
                Stream1.WriteLine(bosluk(53) + "THS. TARIH: " + System.DateTime.Now.ToString("dd.MM.yyyy"));
                Stream1.WriteLine(bosluk(53) + "THS. SAATI: " + System.DateTime.Now.ToString("HH:mm"));
                Stream1.WriteLine(bosluk(53) + "EVRAK NO: " + txtEvrakSeri.Text + "-" + txtEvrakSira.Text + "");
                // The label prefix is removed. Then bosluk(60) is appended and the text cut to its
                // first 60 characters, so a long code or name is shortened rather than passed to
                // Substring too short.
                Stream1.WriteLine((lblMusteriKodu.Text.Replace("KODU: ", "") + bosluk(60)).Substring(0, 60));
                Stream1.WriteLine((lblMusteriUnvan.Text.Replace("UNVAN: ", "") + bosluk(60)).Substring(0, 60));
                Stream1.WriteLine(bosluk(60));
                // Unlike the narrow layouts, this query has no date or customer filter. Every
                // TAHSILAT row with this series and sequence is listed, whatever its day. It also
                // reads EVRAKSERI and EVRAKSIRANO for the slip-number column.
                SqlCeCommand CeKomut = new SqlCeCommand("SELECT CH.MUSTERIKODU, M.UNVAN, CH.ACIKLAMA,CH.ALACAK AS TOPLAM,CH.KAYITZAMANI,CH.BANKA,CH.SUBE,CH.CEKNO,CH.EVRAKSERI,CH.EVRAKSIRANO FROM CARIHAREKETLER CH, MUSTERI M WHERE CH.MUSTERIKODU=M.MUSTERIKODU AND CH.GELENMI<>'E' AND EVRAKTIPI='TAHSILAT' AND CH.HAREKETTURU='A' AND CH.FATURAEVRAKSERI=@evrakSeri AND CH.FATURAEVRAKSIRA=@evrakSira", CeConnSirket);
                CeKomut.Parameters.AddWithValue("@evrakSeri", txtEvrakSeri.Text);
                CeKomut.Parameters.AddWithValue("@evrakSira", txtEvrakSira.Text);
                float toplamhangi = 0;
                SqlCeDataReader CeDr = CeKomut.ExecuteReader();
                Stream1.WriteLine("===================================================================================");
                Stream1.WriteLine("TIPI                 TUTAR        BANKA           CEKNO          FISNUMARASI       ");
                Stream1.WriteLine("===================================================================================");
                while (CeDr.Read())
                {
                    // The amount and cheque number use sagdanOkuSagaDayali, where the narrow
                    // layouts use soldanOkuSagaDayali. The slip number is EVRAKSERI-EVRAKSIRANO
                    // fitted to 10.
                    Stream1.WriteLine(" " + clsYazdir.soldanOkuSolaDayali(CeDr["ACIKLAMA"].ToString(), 10) + "     " + clsYazdir.sagdanOkuSagaDayali(clsYazdir.sayiCevir(CeDr["TOPLAM"].ToString(), 2), 10) + "       " + clsYazdir.soldanOkuSolaDayali(CeDr["BANKA"].ToString(), 10) + "        " + clsYazdir.sagdanOkuSagaDayali(CeDr["CEKNO"].ToString(), 10) + "       " + clsYazdir.soldanOkuSolaDayali(CeDr["EVRAKSERI"].ToString() + "-" + CeDr["EVRAKSIRANO"].ToString(), 10));
                    toplamhangi += (float)float.Parse(CeDr["TOPLAM"].ToString());
                }
                CeDr.Close();
                CeConnSirket.Close();
                Stream1.WriteLine(bosluk(60));
                // The total is right-aligned in 8 characters. Example: a 6-character amount text
                // gets 2 leading spaces. The formatted value is built twice, and both copies have
                // to stay identical for the padding to be right. A longer total is printed whole.
                Stream1.WriteLine("TOPLAM TAHSILAT : " + (bosluk(8 - clsYazdir.sayiCevir(toplamhangi.ToString(), 2).Length) + clsYazdir.sayiCevir(toplamhangi.ToString(), 2)));
                // The balance line is padded and cut to 60 characters in the same way as the
                // customer lines.
                Stream1.WriteLine(("BAKIYENIZ      :   " + lblUstBakiye.Text + bosluk(60)).Substring(0, 60));
                Stream1.WriteLine(bosluk(60));
                Stream1.WriteLine(bosluk(60));
                Stream1.WriteLine(bosluk(60));
                Stream1.WriteLine(bosluk(60));
                Stream1.WriteLine(bosluk(60));


            }
            // casio yazıcı
            else if (PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.JCM37W && frmGiris.sirketAdi != "IXLERIA")
            {
                // Same layout as the JoliMark receipt, used for JCM37W at every company except
                // IXLERIA.
                Stream1.WriteLine(bosluk(60));
                // The text below repeats the JoliMark branch line for line. A change to one
                // receipt needs the same change in the other to keep them alike.
                Stream1.WriteLine("                  TAHSILAT MAKBUZU                              ");
                Stream1.WriteLine(bosluk(53) + "THS. TARIH: " + System.DateTime.Now.ToString("dd.MM.yyyy"));
                Stream1.WriteLine(bosluk(53) + "THS. SAATI: " + System.DateTime.Now.ToString("HH:mm"));
                Stream1.WriteLine(bosluk(53) + "EVRAK NO: " + txtEvrakSeri.Text + "-" + txtEvrakSira.Text + "");
                Stream1.WriteLine((lblMusteriKodu.Text.Replace("KODU: ", "") + bosluk(60)).Substring(0, 60));
                Stream1.WriteLine((lblMusteriUnvan.Text.Replace("UNVAN: ", "") + bosluk(60)).Substring(0, 60));
                Stream1.WriteLine(bosluk(60));
                // Same document-only filter as the JoliMark query, with no date or customer
                // condition.
                SqlCeCommand CeKomut = new SqlCeCommand("SELECT CH.MUSTERIKODU, M.UNVAN, CH.ACIKLAMA,CH.ALACAK AS TOPLAM,CH.KAYITZAMANI,CH.BANKA,CH.SUBE,CH.CEKNO,CH.EVRAKSERI,CH.EVRAKSIRANO FROM CARIHAREKETLER CH, MUSTERI M WHERE CH.MUSTERIKODU=M.MUSTERIKODU AND CH.GELENMI<>'E' AND EVRAKTIPI='TAHSILAT' AND CH.HAREKETTURU='A' AND CH.FATURAEVRAKSERI=@evrakSeri AND CH.FATURAEVRAKSIRA=@evrakSira", CeConnSirket);
                CeKomut.Parameters.AddWithValue("@evrakSeri", txtEvrakSeri.Text);
                CeKomut.Parameters.AddWithValue("@evrakSira", txtEvrakSira.Text);
                float toplamhangi = 0;
                SqlCeDataReader CeDr = CeKomut.ExecuteReader();
                Stream1.WriteLine("===================================================================================");
                Stream1.WriteLine("TIPI                 TUTAR        BANKA           CEKNO          FISNUMARASI       ");
                Stream1.WriteLine("===================================================================================");
                while (CeDr.Read())
                {
                    Stream1.WriteLine(" " + clsYazdir.soldanOkuSolaDayali(CeDr["ACIKLAMA"].ToString(), 10) + "     " + clsYazdir.sagdanOkuSagaDayali(clsYazdir.sayiCevir(CeDr["TOPLAM"].ToString(), 2), 10) + "       " + clsYazdir.soldanOkuSolaDayali(CeDr["BANKA"].ToString(), 10) + "        " + clsYazdir.sagdanOkuSagaDayali(CeDr["CEKNO"].ToString(), 10) + "       " + clsYazdir.soldanOkuSolaDayali(CeDr["EVRAKSERI"].ToString() + "-" + CeDr["EVRAKSIRANO"].ToString(), 10));
                    toplamhangi += (float)float.Parse(CeDr["TOPLAM"].ToString());
                }
                CeDr.Close();
                CeConnSirket.Close();
                Stream1.WriteLine(bosluk(60));
                // The same eight-character right alignment of the total as the JoliMark receipt.
                Stream1.WriteLine("TOPLAM TAHSILAT : " + (bosluk(8 - clsYazdir.sayiCevir(toplamhangi.ToString(), 2).Length) + clsYazdir.sayiCevir(toplamhangi.ToString(), 2)));
                Stream1.WriteLine(("BAKIYENIZ      :   " + lblUstBakiye.Text + bosluk(60)).Substring(0, 60));
                Stream1.WriteLine(bosluk(60));
                Stream1.WriteLine(bosluk(60));
                Stream1.WriteLine(bosluk(60));
                Stream1.WriteLine(bosluk(60));
                Stream1.WriteLine(bosluk(60));


            }
            else if (PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.JCM37W && frmGiris.sirketAdi == "IXLERIA")
            {
                // The IXLERIA form filters by customer as well, but not by date. It also reads the
                // card number and due date, which the cheque rows print.
                SqlCeCommand CeKomut = new SqlCeCommand("SELECT CH.MUSTERIKODU, M.UNVAN, CH.ACIKLAMA,CH.ALACAK AS TOPLAM,CH.KAYITZAMANI,CH.BANKA,CH.SUBE,CH.CEKNO,CH.EVRAKSERI,CH.EVRAKSIRANO,CH.KREDIKARTNO,CH.VADETARIHI FROM CARIHAREKETLER CH, MUSTERI M WHERE CH.MUSTERIKODU=M.MUSTERIKODU AND CH.GELENMI<>'E' AND EVRAKTIPI='TAHSILAT' AND CH.HAREKETTURU='A' AND CH.FATURAEVRAKSERI=@evrakSeri AND CH.FATURAEVRAKSIRA=@evrakSira AND CH.MUSTERIKODU=@musteriKodu", CeConnSirket);
                // All three filters are parameters, and nothing is filtered on the date.
                CeKomut.Parameters.AddWithValue("@evrakSeri", txtEvrakSeri.Text);
                CeKomut.Parameters.AddWithValue("@evrakSira", txtEvrakSira.Text);
                CeKomut.Parameters.AddWithValue("@musteriKodu", musteriKodu ?? "");
                // This form sums in double. nakittoplamhangi takes only the rows whose description
                // is exactly NAKIT.
                double toplamhangi = 0;
                double nakittoplamhangi = 0;
                SqlCeDataReader CeDr = CeKomut.ExecuteReader();

                // The rows are collected in yazacak, each ending in "\n", and written in one
                // WriteLine further down. That WriteLine adds its own line end after the last row.
                String yazacak = "";
                int sayac = 0;
                while (CeDr.Read())
                {
                    // A cheque row prints bank (25), branch (30), cheque number (25), KREDIKARTNO
                    // (20), due date (15) and amount (10). VADETARIHI is parsed with
                    // DateTime.Parse and reformatted as dd.MM.yyyy, so an empty due date throws
                    // here.
                    if (CeDr["ACIKLAMA"].ToString() == "CEK")
                    {
                        yazacak = yazacak + clsYazdir.soldanOkuSolaDayali(CeDr["BANKA"].ToString(), 25) + clsYazdir.soldanOkuSolaDayali(CeDr["SUBE"].ToString(), 30) + clsYazdir.soldanOkuSolaDayali(CeDr["CEKNO"].ToString(), 25) + clsYazdir.soldanOkuSolaDayali(CeDr["KREDIKARTNO"].ToString(), 20) + clsYazdir.soldanOkuSolaDayali((DateTime.Parse(CeDr["VADETARIHI"].ToString())).ToString("dd.MM.yyyy"), 15) + clsYazdir.sagdanOkuSagaDayali(clsYazdir.sayiCevir(CeDr["TOPLAM"].ToString(), 2), 10) + "\n";
                    }
                    else
                    {
                        // Other rows keep the same 125-character grid. The description is put in
                        // the bank column, and blank fields of equal width take the place of the
                        // cheque details, so every amount lines up at the same column.
                        yazacak = yazacak + clsYazdir.soldanOkuSolaDayali(CeDr["ACIKLAMA"].ToString(), 25) + clsYazdir.soldanOkuSolaDayali(bosluk(50), 30) + clsYazdir.soldanOkuSolaDayali(bosluk(50), 25) + clsYazdir.soldanOkuSolaDayali(bosluk(50), 20) + clsYazdir.soldanOkuSolaDayali(bosluk(50), 15) + clsYazdir.sagdanOkuSagaDayali(clsYazdir.sayiCevir(CeDr["TOPLAM"].ToString(), 2), 10) + "\n";
                    }

                    toplamhangi += double.Parse(CeDr["TOPLAM"].ToString());
                    // The cash total matches the description exactly, so only NAKIT rows count.
                    // Every row, cheques included, goes into toplamhangi.
                    if (CeDr["ACIKLAMA"].ToString() == "NAKIT")
                    {
                        nakittoplamhangi += double.Parse(CeDr["TOPLAM"].ToString());
                    }
                    sayac++;
                }
                CeDr.Close();
                CeConnSirket.Close();
                // Fewer than six rows are padded to six lines, so the totals below stay at the
                // same place on the form. Example: 2 rows add 4 newlines, and 6 or more add none.
                if (sayac < 6)
                {
                    for (int i = 0; i < 6 - sayac; i++)
                    {
                        yazacak = yazacak + "\n";
                    }
                }
                string yaziyaCevir = "";
                // Splits the total on the configured decimal separator into lira and kuruş
                // parts. Example: 125.5 gives "125" and "5".
                string[] sonuc = toplamhangi.ToString().Split(Convert.ToChar(frmGiris.clsDecimalDegeri)); // ondalıklı noktalı aldığı için sonucu ikiye ayırıyor
                // The lira part is written in words by clsYazdir.ParaOku, followed by " TL ".
                yaziyaCevir = yaziyaCevir + (clsYazdir.ParaOku(sonuc[0]) + " TL ");

                if (sonuc.Length > 1)
                {
                    // One decimal digit stands for tens of kuruş, so it is padded. Example: "5"
                    // from 125.5 becomes "50", and the amount reads as 50 kuruş.
                    if (sonuc[1].Length == 1)
                    {
                        sonuc[1] = sonuc[1] + "0";
                    }
                    // A zero kuruş part adds no words. Unlike the lira part, this one goes through
                    // the form's own ParaOku, not clsYazdir.ParaOku.
                    if (float.Parse(sonuc[1]) > 0)   // Kurus yazıyor
                    {
                        yaziyaCevir = yaziyaCevir + (ParaOku(sonuc[1]) + " Kurus ");
                    }
                }
                // The amount in words is passed through turkcelestir before it is printed.
                yaziyaCevir = turkcelestir(yaziyaCevir);

                // Seven bosluk(130) lines come before the first printed value on this form.
                Stream1.WriteLine(bosluk(130));
                Stream1.WriteLine(bosluk(130));
                Stream1.WriteLine(bosluk(130));
                Stream1.WriteLine(bosluk(130));
                Stream1.WriteLine(bosluk(130));
                Stream1.WriteLine(bosluk(130));
                Stream1.WriteLine(bosluk(130));

                // The numeric total starts after a bosluk(60) offset, and the date and time after
                // bosluk(100).
                Stream1.WriteLine(bosluk(60) + clsYazdir.sayiCevir(toplamhangi.ToString(), 2));
                Stream1.WriteLine(bosluk(100) + System.DateTime.Now.ToString("dd.MM.yyyy"));
                Stream1.WriteLine(bosluk(100) + System.DateTime.Now.ToString("HH:mm"));
                // The customer name has its label removed. It gets an 11-character indent and is
                // cut to its first 90 characters.
                Stream1.WriteLine((bosluk(11) + lblMusteriUnvan.Text.Replace("UNVAN: ", "") + bosluk(100)).Substring(0, 90));
                Stream1.WriteLine(bosluk(11) + yaziyaCevir);
                Stream1.WriteLine(bosluk(130));
                Stream1.WriteLine(bosluk(130));
                Stream1.WriteLine(bosluk(130));
                Stream1.WriteLine(bosluk(130));
                // The collected rows, padded to at least six lines, go out in one write.
                Stream1.WriteLine(yazacak);
                // The cash total and the grand total are right-aligned in 10 characters after a
                // bosluk(115) offset, ending near the end of the 125-character row grid.
                Stream1.WriteLine(bosluk(115) + clsYazdir.sagdanOkuSagaDayali(clsYazdir.sayiCevir(nakittoplamhangi.ToString(), 2), 10));
                Stream1.WriteLine(bosluk(115) + clsYazdir.sagdanOkuSagaDayali(clsYazdir.sayiCevir(toplamhangi.ToString(), 2), 10));
                Stream1.WriteLine(bosluk(130));
                // The salesperson name is padded and cut to 60 characters.
                Stream1.WriteLine((PlasiyerBilgileri.adi + bosluk(60)).Substring(0, 60));
                Stream1.WriteLine(bosluk(130));
                Stream1.WriteLine(bosluk(130));
                Stream1.WriteLine(bosluk(130));

            }
            // The writer is closed before printing so all text is in the file when the print
            // routines read it. If no layout branch matched, the file is still printed, with
            // nothing written to it.
            Stream1.Close();

            // The print method is a string setting from "0" to "4". Any other value prints nothing
            // but still goes on to the transfer. In every method, a checked chkCiftNusha sends the
            // same file a second time.
            if (frmGiris.yazdirmaTipi == "0")
            {
                clsYazdir.direkYazdir0(frmGiris.blueToothPort2, dosyaAdVeYolu, satirSayisi);
                if (chkCiftNusha.Checked == true)
                {
                    clsYazdir.direkYazdir0(frmGiris.blueToothPort2, dosyaAdVeYolu, satirSayisi);
                }
            }
            else if (frmGiris.yazdirmaTipi == "1")
            {
                // A Dutch language setting or a Pidion printer goes through YazdirPidion1300.
                // Unlike the layout choice above, this NL test does not exclude the Argox.
                if (PlasiyerBilgileri.dil == PlasiyerBilgileri.dilSecenekleri.NL ||
                    PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.PIDION1300 ||
                    PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.PIDION1500)
                {
                    clsYazdir.YazdirPidion1300(dosyaAdVeYolu, txtEvrakSeri.Text, txtEvrakSira.Text, 0, 0);
                    if (chkCiftNusha.Checked == true)
                    {
                        clsYazdir.YazdirPidion1300(dosyaAdVeYolu, txtEvrakSeri.Text, txtEvrakSira.Text, 0, 0);
                    }
                }
                else
                {
                    clsYazdir.direkYazdir1(frmGiris.blueToothPort2, dosyaAdVeYolu, satirSayisi);
                    if (chkCiftNusha.Checked == true)
                    {
                        clsYazdir.direkYazdir1(frmGiris.blueToothPort2, dosyaAdVeYolu, satirSayisi);
                    }
                }
            }
            else if (frmGiris.yazdirmaTipi == "2")
            {
                if (PlasiyerBilgileri.dil == PlasiyerBilgileri.dilSecenekleri.NL ||
                    PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.PIDION1300 ||
                    PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.PIDION1500)
                {
                    clsYazdir.YazdirPidion1300(dosyaAdVeYolu, txtEvrakSeri.Text, txtEvrakSira.Text, 0, 0);
                    if (chkCiftNusha.Checked == true)
                    {
                        clsYazdir.YazdirPidion1300(dosyaAdVeYolu, txtEvrakSeri.Text, txtEvrakSira.Text, 0, 0);
                    }
                }
                else
                {
                    clsYazdir.direkYazdir2(frmGiris.blueToothPort2, dosyaAdVeYolu, satirSayisi);
                    if (chkCiftNusha.Checked == true)
                    {
                        clsYazdir.direkYazdir2(frmGiris.blueToothPort2, dosyaAdVeYolu, satirSayisi);
                    }
                }
            }
            else if (frmGiris.yazdirmaTipi == "3")
            {
                // The Casio routine is given only the file and the port, so satirSayisi plays no
                // part here.
                clsYazdir.YazdirCasio(dosyaAdVeYolu, frmGiris.blueToothPort2);
                if (chkCiftNusha.Checked == true)
                {
                    clsYazdir.YazdirCasio(dosyaAdVeYolu, frmGiris.blueToothPort2);
                }
            }
            else if (frmGiris.yazdirmaTipi == "4")
            {
                // Method "4" goes through YazdirPidion1300 for every printer and language.
                clsYazdir.YazdirPidion1300(dosyaAdVeYolu, txtEvrakSeri.Text, txtEvrakSira.Text, 0, 0);
                if (chkCiftNusha.Checked == true)
                {
                    clsYazdir.YazdirPidion1300(dosyaAdVeYolu, txtEvrakSeri.Text, txtEvrakSira.Text, 0, 0);
                }
            }

            // The transfer runs only after printing, so a missing connection does not stop the
            // receipt. The check box is set to true before the connection test, and baglantiVarmi
            // receives that value.
            if (PlasiyerBilgileri.siparisOnline == true || PlasiyerBilgileri.faturaOnline == true)
            {
                chkBaglantiDurumu.Checked = true;
                if (clsIslemler.baglantiVarmi(chkBaglantiDurumu.Checked) == true)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // The wait cursor is shown again because the transfer can take time. It is
                    // reset here and once more at the end of the method.
                    clsIslemler.cariHareketAktarHepsi(false);
                    Cursor.Current = Cursors.Default;
                }
            }


            // The button and cursor are restored only when the run reaches this point.
            btnTahsilatYazdir.Enabled = true;
            Cursor.Current = Cursors.Default;

        }



    }
}
