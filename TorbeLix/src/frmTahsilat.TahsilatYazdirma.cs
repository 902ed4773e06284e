/*
 * Builds a receipt listing collected amounts as a text file and then sends that file to a printer.
 * tahsilatYaz first takes a column count from the form's printer radio buttons, opens the company
 * SQL CE database and recreates a file named after the document series and number. One layout
 * branch is chosen from PlasiyerBilgileri.yazici2, the language and the German option. That branch
 * queries CARIHAREKETLER joined to MUSTERI, writes header lines, one line per row, a running total
 * and a footer, and then closes the connection. After the writer closes, frmGiris.yazdirmaTipi and
 * the printer type pick the clsYazdir routine that receives the file path, and chkCiftNusha makes
 * it run twice.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.IO;
using System.Net.Sockets;
using System.Xml.Serialization;
using System.Data.SqlClient;
using System.Data.SqlServerCe;

namespace TorbeLix
{
    public partial class frmTahsilat : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reads txtEvrakSeri, txtEvrakSira, musteriKodu and the labels directly, so these must
        /// already hold the document being printed when this is called. The steps run in a fixed
        /// order: choose the width, open the connection, write the file, close the writer, then
        /// print. The connection is opened once here and closed inside whichever layout branch
        /// runs, after that branch's reader is closed.
        /// </summary>
        private void tahsilatYaz()
        {
            // Column count used by the layouts that read sutunSayisi and passed to every
            // direkYazdir, Zebra and QSPRINTER print call. It stays 130 when none of the listed
            // buttons is checked. The checks run top to bottom and the first checked button wins,
            // so radioPidion and radioQSPRINTER both give 32. The layout itself is chosen later
            // from PlasiyerBilgileri.yazici2, not from these buttons, so width and layout come
            // from two separate settings.
            int sutunSayisi = 130;
            if (radioAdp400.Checked)
            {
                sutunSayisi = 60;
            }
            else if (radioJoliMark.Checked)
            {
                sutunSayisi = 80;
            }
            else if (radioPidion.Checked)
            {
                sutunSayisi = 32;
            }
            else if (radioQSPRINTER.Checked)
            {
                sutunSayisi = 32;
            }
            else if (radioArgox.Checked)
            {
                sutunSayisi = 47;
            }
            else if (radioButtonZebraMZ320.Checked)
            {
                sutunSayisi = 48;
            }
            else if (radioEPSONTMU295.Checked)
            {
                sutunSayisi = 40;
            }
            else if (radioWoosim.Checked)
            {
                sutunSayisi = 68;
            }

            // This one connection serves the query of whichever layout branch runs below. Each
            // branch closes it right after its reader.
            SqlCeConnection myConnx = new SqlCeConnection(frmGiris.ceConnStringSirket);
            myConnx.Open();

            // Evraklar is appended with no separator of its own, so the folder lands inside the
            // database folder only when ceSirketDbYol already ends in a backslash.
            string yolG = frmGiris.ceSirketDbYol.Replace("\\", "\\") + "Evraklar";

            // The folder is created only when it is missing, so the first receipt on a device
            // creates it and later calls reuse it.
            if (!System.IO.Directory.Exists(yolG))
            {
                System.IO.Directory.CreateDirectory(yolG);
            }

            // For example, series A and number 15 give a file named TahsilatA-15.txt inside
            // Evraklar. Printing the same document again produces the same name.
            yolG = yolG + "\\Tahsilat" + txtEvrakSeri.Text + "-" + txtEvrakSira.Text + ".txt";

            // Any older file for the same document is removed first, so no lines from an earlier
            // run carry over into this receipt.
            if (System.IO.File.Exists(yolG))
            {
                System.IO.File.Delete(yolG);
            }

            // The writer opens with append false and the platform default encoding. Every layout
            // branch writes through it, and it stays open until all branches are done.
            System.IO.TextWriter TextWrite = new System.IO.StreamWriter(yolG, false, Encoding.Default);

            // This outer block covers ADP400, and ARGOX3230B only for Dutch or with the German
            // option checked. Other Argox cases reach the Argox layout further down. The inner
            // branches choose the layout: German when its option is checked, else by language and model.
            if (PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.ADP400 || (PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.ARGOX3230B && (PlasiyerBilgileri.dil == PlasiyerBilgileri.dilSecenekleri.NL || chkAlmanca.Checked)))//adppp 400
            {
                // This check comes before the language checks, so the German layout wins for both
                // ADP400 and ARGOX3230B whatever PlasiyerBilgileri.dil holds.
                if (chkAlmanca.Checked)
                {

                    TextWrite.WriteLine(bosluk(32));
                    TextWrite.WriteLine("     BEISPIEL GmbH           ");
                    TextWrite.WriteLine("--------------------------------");
                    TextWrite.WriteLine("     NACHWEIS DER ZAHLUNGS      ");
                    TextWrite.WriteLine("--------------------------------");
                    // Date and time come from two separate DateTime.Now reads, so the two lines
                    // can reflect slightly different instants.
                    TextWrite.WriteLine("DATUM : " + System.DateTime.Now.ToString("dd.MM.yyyy"));
                    TextWrite.WriteLine("ZEIT   : " + System.DateTime.Now.ToString("HH:mm"));
                    // The printed number is built as series, a hyphen, then the sequence number,
                    // in the same form as the file name.
                    TextWrite.WriteLine("KASSENUMMER:" + txtEvrakSeri.Text + "-" + txtEvrakSira.Text);
                    TextWrite.WriteLine("KUNDENNUMMER:" + musteriKodu);
                    TextWrite.WriteLine("KUNDEN  :" + lblMusteriUnvan.Text);
                    TextWrite.WriteLine(bosluk(32));


                    // The filter is today's date plus customer only, with no document series or
                    // number condition. The receipt therefore lists every matching row for this
                    // customer dated today, not just the current document. The date goes into the
                    // SQL text as yyyy-MM-dd, while the customer code goes through a parameter.
                    SqlCeCommand myCommand2 = new SqlCeCommand("SELECT CH.MUSTERIKODU, M.UNVAN, CH.ACIKLAMA,CH.ALACAK AS TOPLAM,CH.KAYITZAMANI,CH.BANKA,CH.SUBE,CH.CEKNO FROM CARIHAREKETLER CH, MUSTERI M WHERE CH.MUSTERIKODU=M.MUSTERIKODU AND CH.GELENMI<>'E' AND EVRAKTIPI='TAHSILAT' AND CH.HAREKETTURU='A' AND CH.TARIH='" + (string.Format("{0:yyyy-MM-dd}", System.DateTime.Today)) + "' AND CH.MUSTERIKODU=@MUSTERIKODU", myConnx);
                    // A null musteriKodu is sent as an empty string, not as a null parameter
                    // value.
                    myCommand2.Parameters.AddWithValue("@MUSTERIKODU", musteriKodu ?? "");

                    // Sum of every TOPLAM read below. It is printed as the grand total after the
                    // loop.
                    double TOPLAMGENEL2 = 0;

                    SqlCeDataReader myReader2 = myCommand2.ExecuteReader();
                    // The column header is written before the first Read, so it appears even when
                    // no rows match. In that case the total prints as zero.
                    TextWrite.WriteLine("--------------------------------");
                    TextWrite.WriteLine("BEZAHLUNG                 GESAMT");
                    TextWrite.WriteLine("--------------------------------");
                    while (myReader2.Read())
                    {

                        // The Replace calls act on the value returned by soldanOkuSolaDayali, not
                        // on the raw ACIKLAMA. They also run in the order shown, and each one
                        // replaces every occurrence of its text. The amount goes through sayiCevir
                        // with 2 before soldanOkuSagaDayali with 10.
                        TextWrite.WriteLine(clsYazdir.soldanOkuSolaDayali(myReader2["ACIKLAMA"].ToString(), 10).Replace("NAKIT", "CONTANT").Replace("KREDIKARTI", "PINBETALING").Replace("CEK", "PERBANK") + "            " + clsYazdir.soldanOkuSagaDayali(clsYazdir.sayiCevir(myReader2["TOPLAM"].ToString(), 2), 10));
                        // TOPLAM is written with ToString and read back with double.Parse under the
                        // same current culture, so the decimal separator round-trips.
                        TOPLAMGENEL2 += double.Parse(myReader2["TOPLAM"].ToString());
                    }

                    // After this the connection is closed, so nothing later in this branch can run
                    // another query on myConnx.
                    myReader2.Close();
                    myConnx.Close();
                    TextWrite.WriteLine(bosluk(32));
                    // The total is formatted from TOPLAMGENEL2.ToString(), which uses the current
                    // culture's decimal separator, and then passed to sayiCevir.
                    TextWrite.WriteLine("KASSE  : " + clsYazdir.soldanOkuSolaDayali(clsYazdir.sayiCevir(TOPLAMGENEL2.ToString(), 2), 23));
                    TextWrite.WriteLine(("GESAMT      :   " + bosluk(60)).Substring(0, 60));
                    TextWrite.WriteLine("--------------------------------");
                    TextWrite.WriteLine("GESAMTBETRAG HERVORRAGENDE      ");
                    // The balance is copied from lblUstBakiye as it is shown on the form. It is
                    // not computed from the rows listed above.
                    TextWrite.WriteLine("PER :" + System.DateTime.Now.ToString("dd.MM.yyyy") + " " + lblUstBakiye.Text);

                    // Five bosluk(32) lines close the German layout, the same trailer the Dutch
                    // layouts use.
                    TextWrite.WriteLine(bosluk(32));
                    TextWrite.WriteLine(bosluk(32));
                    TextWrite.WriteLine(bosluk(32));
                    TextWrite.WriteLine(bosluk(32));
                    TextWrite.WriteLine(bosluk(32));
                }
                else if (PlasiyerBilgileri.dil == PlasiyerBilgileri.dilSecenekleri.NL || PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.PIDION1300)
                {

                    // Same query, row format and totals as the German branch. Only the header and
                    // label texts differ.
                    TextWrite.WriteLine(bosluk(32));
                    TextWrite.WriteLine("--------------------------------");
                    TextWrite.WriteLine("     BEWIJS VAN BETALING        ");
                    TextWrite.WriteLine("--------------------------------");
                    TextWrite.WriteLine("Datum : " + System.DateTime.Now.ToString("dd.MM.yyyy"));
                    TextWrite.WriteLine("Uur   : " + System.DateTime.Now.ToString("HH:mm"));
                    TextWrite.WriteLine("Nummer:" + txtEvrakSeri.Text + "-" + txtEvrakSira.Text);
                    TextWrite.WriteLine("Klant Nummer:" + musteriKodu);
                    TextWrite.WriteLine("Naam  :" + lblMusteriUnvan.Text);
                    TextWrite.WriteLine(bosluk(32));


                    // Filters by today's date and customer only, like the German branch, so all of
                    // today's matching rows for the customer are listed.
                    SqlCeCommand myCommand2 = new SqlCeCommand("SELECT CH.MUSTERIKODU, M.UNVAN, CH.ACIKLAMA,CH.ALACAK AS TOPLAM,CH.KAYITZAMANI,CH.BANKA,CH.SUBE,CH.CEKNO FROM CARIHAREKETLER CH, MUSTERI M WHERE CH.MUSTERIKODU=M.MUSTERIKODU AND CH.GELENMI<>'E' AND EVRAKTIPI='TAHSILAT' AND CH.HAREKETTURU='A' AND CH.TARIH='" + (string.Format("{0:yyyy-MM-dd}", System.DateTime.Today)) + "' AND CH.MUSTERIKODU=@MUSTERIKODU", myConnx);
                    myCommand2.Parameters.AddWithValue("@MUSTERIKODU", musteriKodu ?? "");

                    double TOPLAMGENEL2 = 0;

                    SqlCeDataReader myReader2 = myCommand2.ExecuteReader();
                    TextWrite.WriteLine("--------------------------------");
                    TextWrite.WriteLine("BETALING                   TOTAL");
                    TextWrite.WriteLine("--------------------------------");
                    while (myReader2.Read())
                    {

                        TextWrite.WriteLine(clsYazdir.soldanOkuSolaDayali(myReader2["ACIKLAMA"].ToString(), 10).Replace("NAKIT", "CONTANT").Replace("KREDIKARTI", "PINBETALING").Replace("CEK", "PERBANK") + "            " + clsYazdir.soldanOkuSagaDayali(clsYazdir.sayiCevir(myReader2["TOPLAM"].ToString(), 2), 10));
                        TOPLAMGENEL2 += double.Parse(myReader2["TOPLAM"].ToString());
                    }

                    myReader2.Close();
                    myConnx.Close();
                    TextWrite.WriteLine(bosluk(32));
                    // The total uses the same formatting and field width of 23 as the German
                    // layout.
                    TextWrite.WriteLine("TOTAAL : " + clsYazdir.soldanOkuSolaDayali(clsYazdir.sayiCevir(TOPLAMGENEL2.ToString(), 2), 23));
                    TextWrite.WriteLine("--------------------------------");
                    TextWrite.WriteLine("TOTAAL OPENSTAANDE POSTEN       ");
                    TextWrite.WriteLine("PER :" + System.DateTime.Now.ToString("dd.MM.yyyy") + " " + lblUstBakiye.Text);
                    TextWrite.WriteLine(bosluk(32));
                    TextWrite.WriteLine(bosluk(32));
                    TextWrite.WriteLine(bosluk(32));
                    TextWrite.WriteLine(bosluk(32));
                    TextWrite.WriteLine(bosluk(32));
                }
                else if (PlasiyerBilgileri.dil == PlasiyerBilgileri.dilSecenekleri.NL && PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.ARGOX3230B)
                {

                    // This branch writes exactly the same lines as the branch above it.
                    TextWrite.WriteLine(bosluk(32));
                    TextWrite.WriteLine("--------------------------------");
                    TextWrite.WriteLine("     BEWIJS VAN BETALING        ");
                    TextWrite.WriteLine("--------------------------------");
                    TextWrite.WriteLine("Datum : " + System.DateTime.Now.ToString("dd.MM.yyyy"));
                    TextWrite.WriteLine("Uur   : " + System.DateTime.Now.ToString("HH:mm"));
                    TextWrite.WriteLine("Nummer:" + txtEvrakSeri.Text + "-" + txtEvrakSira.Text);
                    TextWrite.WriteLine("Klant Nummer:" + musteriKodu);
                    TextWrite.WriteLine("Naam  :" + lblMusteriUnvan.Text);
                    TextWrite.WriteLine(bosluk(32));


                    // Identical query and parameters to the two preceding branches.
                    SqlCeCommand myCommand2 = new SqlCeCommand("SELECT CH.MUSTERIKODU, M.UNVAN, CH.ACIKLAMA,CH.ALACAK AS TOPLAM,CH.KAYITZAMANI,CH.BANKA,CH.SUBE,CH.CEKNO FROM CARIHAREKETLER CH, MUSTERI M WHERE CH.MUSTERIKODU=M.MUSTERIKODU AND CH.GELENMI<>'E' AND EVRAKTIPI='TAHSILAT' AND CH.HAREKETTURU='A' AND CH.TARIH='" + (string.Format("{0:yyyy-MM-dd}", System.DateTime.Today)) + "' AND CH.MUSTERIKODU=@MUSTERIKODU", myConnx);
                    myCommand2.Parameters.AddWithValue("@MUSTERIKODU", musteriKodu ?? "");

                    double TOPLAMGENEL2 = 0;

                    SqlCeDataReader myReader2 = myCommand2.ExecuteReader();
                    TextWrite.WriteLine("--------------------------------");
                    TextWrite.WriteLine("BETALING                   TOTAL");
                    TextWrite.WriteLine("--------------------------------");
                    while (myReader2.Read())
                    {

                        TextWrite.WriteLine(clsYazdir.soldanOkuSolaDayali(myReader2["ACIKLAMA"].ToString(), 10).Replace("NAKIT", "CONTANT").Replace("KREDIKARTI", "PINBETALING").Replace("CEK", "PERBANK") + "            " + clsYazdir.soldanOkuSagaDayali(clsYazdir.sayiCevir(myReader2["TOPLAM"].ToString(), 2), 10));
                        TOPLAMGENEL2 += double.Parse(myReader2["TOPLAM"].ToString());
                    }

                    myReader2.Close();
                    myConnx.Close();
                    TextWrite.WriteLine(bosluk(32));
                    TextWrite.WriteLine("TOTAAL : " + clsYazdir.soldanOkuSolaDayali(clsYazdir.sayiCevir(TOPLAMGENEL2.ToString(), 2), 23));
                    TextWrite.WriteLine("--------------------------------");
                    TextWrite.WriteLine("TOTAAL OPENSTAANDE POSTEN       ");
                    TextWrite.WriteLine("PER :" + System.DateTime.Now.ToString("dd.MM.yyyy") + " " + lblUstBakiye.Text);
                    TextWrite.WriteLine(bosluk(32));
                    TextWrite.WriteLine(bosluk(32));
                    TextWrite.WriteLine(bosluk(32));
                    TextWrite.WriteLine(bosluk(32));
                    TextWrite.WriteLine(bosluk(32));
                }

                else if (PlasiyerBilgileri.dil == PlasiyerBilgileri.dilSecenekleri.TR && PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.ADP400)//adppp 400
                {
                    // This layout has no title lines. Date and time sit after bosluk(43), and the
                    // customer code label gets a nine-space indent.
                    TextWrite.WriteLine(bosluk(32));
                    TextWrite.WriteLine(bosluk(32));
                    TextWrite.WriteLine(bosluk(43) + System.DateTime.Now.ToString("dd.MM.yyyy"));
                    TextWrite.WriteLine(bosluk(32));
                    TextWrite.WriteLine(bosluk(43) + System.DateTime.Now.ToString("HH:mm"));
                    TextWrite.WriteLine("         " + lblMusteriKodu.Text);
                    TextWrite.WriteLine(lblMusteriUnvan.Text);

                    // This query also reads address and tax columns from MUSTERI. It narrows the
                    // result to the current document: besides today's date and the customer,
                    // FATURAEVRAKSERI and FATURAEVRAKSIRA must match the text boxes. A document
                    // dated on an earlier day therefore returns no rows here.
                    SqlCeCommand myCommand2 = new SqlCeCommand("SELECT CH.MUSTERIKODU, M.IL,M.ILCE,M.UNVAN,M.ADRES,M.VERGIDAIRESI,M.VERGINUMARASI, CH.ACIKLAMA,CH.ALACAK AS TOPLAM,CH.KAYITZAMANI,CH.BANKA,CH.SUBE,CH.CEKNO FROM CARIHAREKETLER CH, MUSTERI M WHERE CH.MUSTERIKODU=M.MUSTERIKODU AND CH.GELENMI<>'E' AND EVRAKTIPI='TAHSILAT' AND CH.HAREKETTURU='A' AND CH.TARIH='" + (string.Format("{0:yyyy-MM-dd}", System.DateTime.Today)) + "' AND CH.MUSTERIKODU=@MUSTERIKODU AND CH.FATURAEVRAKSERI=@EVRAKSERI AND CH.FATURAEVRAKSIRA=@EVRAKSIRA", myConnx);
                    myCommand2.Parameters.AddWithValue("@MUSTERIKODU", musteriKodu ?? "");
                    myCommand2.Parameters.AddWithValue("@EVRAKSERI", txtEvrakSeri.Text);
                    myCommand2.Parameters.AddWithValue("@EVRAKSIRA", txtEvrakSira.Text);

                    double TOPLAMGENEL2 = 0;

                    SqlCeDataReader myReader2 = myCommand2.ExecuteReader();
                    // i2 counts the rows written. It gates the one-time customer block and sets
                    // how much padding goes before the signature line.
                    int i2 = 0;
                    while (myReader2.Read())
                    {
                        // The address, city, district and tax values come from the MUSTERI join,
                        // so they are identical on every row and are written only from the first
                        // one. When the query returns no rows, this block never appears.
                        if (i2 == 0)
                        {

                            TextWrite.WriteLine(myReader2["ADRES"].ToString());
                            TextWrite.WriteLine(myReader2["IL"].ToString() + "/ " + myReader2["ILCE"].ToString());
                            TextWrite.WriteLine(bosluk(15) + myReader2["VERGIDAIRESI"].ToString() + bosluk(20) + myReader2["VERGINUMARASI"].ToString());
                            TextWrite.WriteLine(bosluk(32));
                            TextWrite.WriteLine(bosluk(32));
                        }

                        // Each row joins description (10), bosluk(10), cheque number (25) and
                        // formatted amount (10), in that order.
                        TextWrite.WriteLine(clsYazdir.soldanOkuSolaDayali(myReader2["ACIKLAMA"].ToString(), 10) + bosluk(10) + clsYazdir.soldanOkuSagaDayali(myReader2["CEKNO"].ToString(), 25) + clsYazdir.soldanOkuSagaDayali(clsYazdir.sayiCevir(myReader2["TOPLAM"].ToString(), 2), 10));
                        // A NULL ALACAK reads as DBNull, whose ToString is an empty string, and
                        // double.Parse throws FormatException on it.
                        TOPLAMGENEL2 += double.Parse(myReader2["TOPLAM"].ToString());
                        i2++;
                    }

                    myReader2.Close();
                    myConnx.Close();
                    TextWrite.WriteLine(bosluk(32));
                    TextWrite.WriteLine("---------------------------------------------------------");
                    TextWrite.WriteLine("TOPLAM TAHSILAT TUTARI: " + clsYazdir.soldanOkuSolaDayali(clsYazdir.sayiCevir(TOPLAMGENEL2.ToString(), 2), 23));
                    TextWrite.WriteLine("---------------------------------------------------------");
                    TextWrite.WriteLine("SON BAKIYE :" + lblUstBakiye.Text);
                    TextWrite.WriteLine(bosluk(32));
                    TextWrite.WriteLine(bosluk(32));
                    TextWrite.WriteLine(bosluk(32));
                    TextWrite.WriteLine(bosluk(32));
                    TextWrite.WriteLine(bosluk(32));
                    // Adds 47 - (i2 + 20) blank lines so that the signature line sits at a fixed
                    // distance from the top. With 3 rows that is 24 lines. With 27 or more rows
                    // the loop condition is false at once and no lines are added.
                    for (int b = 0; b < 47 - (i2 + 20); b++)
                    {
                        TextWrite.WriteLine(bosluk(32));
                    }
                    // The signature line holds the salesperson code in a field of 25, bosluk(5),
                    // then the customer title in a field of 30.
                    TextWrite.WriteLine(clsYazdir.soldanOkuSolaDayali(frmGiris.plasiyerKodu, 25) + bosluk(5) + clsYazdir.soldanOkuSolaDayali(lblMusteriUnvan.Text, 30));
                }
            }
            else if (PlasiyerBilgileri.dil == PlasiyerBilgileri.dilSecenekleri.TR && PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.QSPRINTER)
            {
                // This branch is outside the ADP400/Argox block, so it runs only when that block's
                // condition is false, the language is TR and the printer is QSPRINTER.
                TextWrite.WriteLine(bosluk(32));
                TextWrite.WriteLine(bosluk(32));
                TextWrite.WriteLine("Tarih:" + System.DateTime.Now.ToString("dd.MM.yyyy"));
                TextWrite.WriteLine(bosluk(32));
                TextWrite.WriteLine("Saat:" + System.DateTime.Now.ToString("HH:mm"));
                TextWrite.WriteLine("Müsteri Kodu:" + lblMusteriKodu.Text);
                TextWrite.WriteLine(lblMusteriUnvan.Text);

                // Same filter as the Turkish ADP400 layout: today's date, customer, and this
                // document's series and number.
                SqlCeCommand myCommand2 = new SqlCeCommand("SELECT CH.MUSTERIKODU, M.IL,M.ILCE,M.UNVAN,M.ADRES,M.VERGIDAIRESI,M.VERGINUMARASI, CH.ACIKLAMA,CH.ALACAK AS TOPLAM,CH.KAYITZAMANI,CH.BANKA,CH.SUBE,CH.CEKNO FROM CARIHAREKETLER CH, MUSTERI M WHERE CH.MUSTERIKODU=M.MUSTERIKODU AND CH.GELENMI<>'E' AND EVRAKTIPI='TAHSILAT' AND CH.HAREKETTURU='A' AND CH.TARIH='" + (string.Format("{0:yyyy-MM-dd}", System.DateTime.Today)) + "' AND CH.MUSTERIKODU=@MUSTERIKODU AND CH.FATURAEVRAKSERI=@EVRAKSERI AND CH.FATURAEVRAKSIRA=@EVRAKSIRA", myConnx);
                myCommand2.Parameters.AddWithValue("@MUSTERIKODU", musteriKodu ?? "");
                myCommand2.Parameters.AddWithValue("@EVRAKSERI", txtEvrakSeri.Text);
                myCommand2.Parameters.AddWithValue("@EVRAKSIRA", txtEvrakSira.Text);

                double TOPLAMGENEL2 = 0;

                SqlCeDataReader myReader2 = myCommand2.ExecuteReader();
                int i2 = 0;
                while (myReader2.Read())
                {
                    if (i2 == 0)
                    {

                        // The customer details are passed through soldanOkuSolaDayali with
                        // sutunSayisi. When radioQSPRINTER or radioPidion is the first checked
                        // button, that value is 32.
                        TextWrite.WriteLine(clsYazdir.soldanOkuSolaDayali(myReader2["ADRES"].ToString(), sutunSayisi));
                        TextWrite.WriteLine(clsYazdir.soldanOkuSolaDayali(myReader2["IL"].ToString() + "/ " + myReader2["ILCE"].ToString(), sutunSayisi));
                        TextWrite.WriteLine(clsYazdir.soldanOkuSolaDayali(bosluk(1) + myReader2["VERGIDAIRESI"].ToString() + bosluk(20) + myReader2["VERGINUMARASI"].ToString(), sutunSayisi));
                        TextWrite.WriteLine(bosluk(32));
                        TextWrite.WriteLine(bosluk(32));
                    }

                    // A narrower row than the ADP400 one: bosluk(1) and a cheque field of 10
                    // instead of bosluk(10) and 25.
                    TextWrite.WriteLine(clsYazdir.soldanOkuSolaDayali(myReader2["ACIKLAMA"].ToString(), 10) + bosluk(1) + clsYazdir.soldanOkuSagaDayali(myReader2["CEKNO"].ToString(), 10) + clsYazdir.soldanOkuSagaDayali(clsYazdir.sayiCevir(myReader2["TOPLAM"].ToString(), 2), 10));
                    TOPLAMGENEL2 += double.Parse(myReader2["TOPLAM"].ToString());
                    i2++;
                }

                myReader2.Close();
                myConnx.Close();
                TextWrite.WriteLine(bosluk(32));
                TextWrite.WriteLine("-----------------------------");
                // The total field is 14 here, against 23 in the other layouts, to match the
                // shorter dashed rule.
                TextWrite.WriteLine("TOPLAM TAHSILAT TUTARI: " + clsYazdir.soldanOkuSolaDayali(clsYazdir.sayiCevir(TOPLAMGENEL2.ToString(), 2), 14));
                TextWrite.WriteLine("-----------------------------");
                TextWrite.WriteLine("SON BAKIYE :" + lblUstBakiye.Text);
                TextWrite.WriteLine(bosluk(32));
                TextWrite.WriteLine(bosluk(32));
                TextWrite.WriteLine(bosluk(32));
                TextWrite.WriteLine(bosluk(32));
                TextWrite.WriteLine(bosluk(32));
                // The signature line follows the five trailing lines directly. Unlike the ADP400
                // layout, there is no padding loop.
                TextWrite.WriteLine(clsYazdir.soldanOkuSolaDayali(frmGiris.plasiyerKodu, 25) + bosluk(5) + clsYazdir.soldanOkuSolaDayali(lblMusteriUnvan.Text, 30));
            }
            else if (PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.JOLIMARK || (PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.STANDART))//joli mark
            {

                // The Jolimark and STANDART printer types share this layout. Date, time and
                // document number sit after bosluk(53).
                TextWrite.WriteLine(bosluk(60));
                TextWrite.WriteLine("                  TAHSILAT MAKBUZU                              ");
                TextWrite.WriteLine(bosluk(53) + "THS. TARIH: " + System.DateTime.Now.ToString("dd.MM.yyyy"));
                TextWrite.WriteLine(bosluk(53) + "THS. SAATI: " + System.DateTime.Now.ToString("HH:mm"));
                TextWrite.WriteLine(bosluk(53) + "EVRAK NO: " + txtEvrakSeri.Text + "-" + txtEvrakSira.Text);
                // The KODU: prefix is stripped before padding. Substring(0, 60) throws
                // ArgumentOutOfRangeException on a string shorter than 60, so the appended
                // bosluk(60) is what lets a short code through.
                TextWrite.WriteLine((lblMusteriKodu.Text.Replace("KODU: ", "") + bosluk(60)).Substring(0, 60));
                TextWrite.WriteLine((lblMusteriUnvan.Text.Replace("UNVAN: ", "") + bosluk(60)).ToString().Substring(0, 60));
                TextWrite.WriteLine(bosluk(60));

                // Filters only by document series and number, with no date or customer condition.
                // Rows of that document are listed whatever their date, along with their own
                // EVRAKSERI and EVRAKSIRANO.
                SqlCeCommand myCommand2 = new SqlCeCommand("SELECT CH.MUSTERIKODU, M.UNVAN, CH.ACIKLAMA,CH.ALACAK AS TOPLAM,CH.KAYITZAMANI,CH.BANKA,CH.SUBE,CH.CEKNO,CH.EVRAKSERI,CH.EVRAKSIRANO FROM CARIHAREKETLER CH, MUSTERI M WHERE CH.MUSTERIKODU=M.MUSTERIKODU AND CH.GELENMI<>'E' AND EVRAKTIPI='TAHSILAT' AND CH.HAREKETTURU='A' AND CH.FATURAEVRAKSERI=@EVRAKSERI AND CH.FATURAEVRAKSIRA=@EVRAKSIRA", myConnx);
                myCommand2.Parameters.AddWithValue("@EVRAKSERI", txtEvrakSeri.Text);
                myCommand2.Parameters.AddWithValue("@EVRAKSIRA", txtEvrakSira.Text);

                double TOPLAMGENEL2 = 0;

                SqlCeDataReader myReader2 = myCommand2.ExecuteReader();
                // The header and rules are wider than the 60-column lines above, and the row
                // fields below line up with the header's labels.
                TextWrite.WriteLine("===================================================================================");
                TextWrite.WriteLine("TIPI                 TUTAR        BANKA           CEKNO          FISNUMARASI       ");
                TextWrite.WriteLine("===================================================================================");
                while (myReader2.Read())
                {

                    // The leading char ' ' plus a string concatenates as a string. Amount and
                    // cheque number use sagdanOkuSagaDayali, while the text fields use
                    // soldanOkuSolaDayali.
                    TextWrite.WriteLine(' ' + clsYazdir.soldanOkuSolaDayali(myReader2["ACIKLAMA"].ToString(), 10) + "     " + clsYazdir.sagdanOkuSagaDayali(clsYazdir.sayiCevir(myReader2["TOPLAM"].ToString(), 2), 10) + "       " + clsYazdir.soldanOkuSolaDayali(myReader2["BANKA"].ToString(), 10) + "        " + clsYazdir.sagdanOkuSagaDayali(myReader2["CEKNO"].ToString(), 10) + "      " + clsYazdir.soldanOkuSolaDayali(myReader2["EVRAKSERI"].ToString() + "-" + myReader2["EVRAKSIRANO"].ToString(), 10));
                    TOPLAMGENEL2 += double.Parse(myReader2["TOPLAM"].ToString());

                }

                myReader2.Close();
                myConnx.Close();
                TextWrite.WriteLine(bosluk(60));
                // The amount is left-padded to an 8-character field; a longer amount is printed
                // whole. For example, "125,50" (6 characters) gets two leading spaces.
                TextWrite.WriteLine("TOPLAM TAHSILAT : " + (bosluk(8 - clsYazdir.sayiCevir(TOPLAMGENEL2.ToString(), 2).Length) + clsYazdir.sayiCevir(TOPLAMGENEL2.ToString(), 2)));
                // The balance line is padded and then cut to exactly 60 characters, so a long
                // balance text is truncated.
                TextWrite.WriteLine(("BAKIYENIZ       :   " + lblUstBakiye.Text + bosluk(60)).Substring(0, 60));
                TextWrite.WriteLine(bosluk(60));
                TextWrite.WriteLine(bosluk(60));
                TextWrite.WriteLine(bosluk(60));
                TextWrite.WriteLine(bosluk(60));
                TextWrite.WriteLine(bosluk(60));
            }
            else if (PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.WOOSIM)
            {

                // The Woosim layout indents most lines with one leading space, and its header sits
                // after bosluk(45).
                TextWrite.WriteLine(bosluk(68));
                TextWrite.WriteLine("                            TAHSILAT MAKBUZU                    ");
                TextWrite.WriteLine(bosluk(45) + " THS. TARIH: " + System.DateTime.Now.ToString("dd.MM.yyyy"));
                TextWrite.WriteLine(bosluk(45) + " THS. SAATI: " + System.DateTime.Now.ToString("HH:mm"));
                TextWrite.WriteLine(bosluk(45) + " EVRAK NO: " + txtEvrakSeri.Text + "-" + txtEvrakSira.Text);
                // This reads the musteriKodu field, not lblMusteriKodu as the Jolimark layout
                // does. The result is then cut to 60 characters.
                TextWrite.WriteLine((" " + musteriKodu.Replace("KODU: ", "") + bosluk(60)).Substring(0, 60));
                TextWrite.WriteLine((" " + lblMusteriUnvan.Text.Replace("UNVAN: ", "") + bosluk(60)).ToString().Substring(0, 60));
                TextWrite.WriteLine(bosluk(60));

                // Same document-only filter as the Jolimark layout, with VADETARIHI added for the
                // due-date column.
                SqlCeCommand myCommand2 = new SqlCeCommand("SELECT CH.MUSTERIKODU, M.UNVAN, CH.ACIKLAMA,CH.ALACAK AS TOPLAM,CH.KAYITZAMANI,CH.BANKA,CH.SUBE,CH.CEKNO,CH.EVRAKSERI,CH.EVRAKSIRANO,CH.VADETARIHI FROM CARIHAREKETLER CH, MUSTERI M WHERE CH.MUSTERIKODU=M.MUSTERIKODU AND CH.GELENMI<>'E' AND EVRAKTIPI='TAHSILAT' AND CH.HAREKETTURU='A' AND CH.FATURAEVRAKSERI=@EVRAKSERI AND CH.FATURAEVRAKSIRA=@EVRAKSIRA", myConnx);
                myCommand2.Parameters.AddWithValue("@EVRAKSERI", txtEvrakSeri.Text);
                myCommand2.Parameters.AddWithValue("@EVRAKSIRA", txtEvrakSira.Text);

                double TOPLAMGENEL2 = 0;

                SqlCeDataReader myReader2 = myCommand2.ExecuteReader();
                TextWrite.WriteLine(" Tahsil edilen yekun ve detayları asagidaki gibidir.");
                TextWrite.WriteLine(" ===================================================================================");
                TextWrite.WriteLine(" TIPI          TUTAR        BANKA        CEKNO      SUBE       VADE                 ");
                TextWrite.WriteLine(" ===================================================================================");
                while (myReader2.Read())
                {

                    // In the VADETARIHI format, the slash stands for the current culture's date
                    // separator. A DBNull value formats as an empty string instead of throwing.
                    TextWrite.WriteLine(" " + clsYazdir.soldanOkuSolaDayali(myReader2["ACIKLAMA"].ToString(), 10) + " " + clsYazdir.sagdanOkuSagaDayali(clsYazdir.sayiCevir(myReader2["TOPLAM"].ToString(), 2), 10) + "   " + clsYazdir.soldanOkuSolaDayali(myReader2["BANKA"].ToString(), 10) + clsYazdir.sagdanOkuSagaDayali(myReader2["CEKNO"].ToString(), 10) + " " + clsYazdir.soldanOkuSolaDayali(myReader2["SUBE"].ToString(), 10) + " " + clsYazdir.soldanOkuSolaDayali(string.Format("{0:dd/MM/yyyy}", myReader2["VADETARIHI"]), 11));
                    TOPLAMGENEL2 += double.Parse(myReader2["TOPLAM"].ToString());

                }

                myReader2.Close();
                myConnx.Close();
                TextWrite.WriteLine(bosluk(60));
                // Uses the same padded total as the Jolimark layout, followed by a -TL suffix.
                TextWrite.WriteLine(" TOPLAM TAHSILAT : " + (bosluk(8 - clsYazdir.sayiCevir(TOPLAMGENEL2.ToString(), 2).Length) + clsYazdir.sayiCevir(TOPLAMGENEL2.ToString(), 2)) + "-TL");
                // The salesperson code and name are padded and then cut to 45 characters, so a
                // long name is truncated.
                TextWrite.WriteLine((" Satis Elemani:" + frmGiris.plasiyerKodu + " " + PlasiyerBilgileri.adi + bosluk(45)).Substring(0, 45));
                TextWrite.WriteLine("===================================================================================");
                TextWrite.WriteLine(" Bu belge bilgi amaclidir.");
                TextWrite.WriteLine(" ===================================================================================");
                TextWrite.WriteLine(" Mali degeri yoktur.");

                TextWrite.WriteLine(" www.ornek-firma.example Tel : 0 000 000 00 00");

                TextWrite.WriteLine(bosluk(60));
                TextWrite.WriteLine(bosluk(60));
            }
            else if (PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.STANDART)
            {
                // Filters by document and customer with no date condition. KREDIKARTNO and
                // VADETARIHI are read for the CEK rows.
                SqlCeCommand myCommand2 = new SqlCeCommand("SELECT CH.MUSTERIKODU, M.UNVAN, CH.ACIKLAMA,CH.ALACAK AS TOPLAM,CH.KAYITZAMANI,CH.BANKA,CH.SUBE,CH.CEKNO,CH.EVRAKSERI,CH.EVRAKSIRANO,CH.KREDIKARTNO,CH.VADETARIHI FROM CARIHAREKETLER CH, MUSTERI M WHERE CH.MUSTERIKODU=M.MUSTERIKODU AND CH.GELENMI<>'E' AND EVRAKTIPI='TAHSILAT' AND CH.HAREKETTURU='A' AND CH.FATURAEVRAKSERI=@EVRAKSERI AND CH.FATURAEVRAKSIRA=@EVRAKSIRA AND CH.MUSTERIKODU=@MUSTERIKODU", myConnx);
                myCommand2.Parameters.AddWithValue("@EVRAKSERI", txtEvrakSeri.Text);
                myCommand2.Parameters.AddWithValue("@EVRAKSIRA", txtEvrakSira.Text);
                myCommand2.Parameters.AddWithValue("@MUSTERIKODU", musteriKodu ?? "");

                double TOPLAMGENEL2 = 0;
                double NAKITTOPLAM = 0;

                SqlCeDataReader myReader2 = myCommand2.ExecuteReader();
                // Rows are collected into satirlar instead of being written at once. The amount
                // and the written-out total that come before them on the page need TOPLAMGENEL2,
                // which is known only after the loop ends.
                string satirlar = "";
                int i2 = 0;
                while (myReader2.Read())
                {
                    // This is an exact, case-sensitive match. Only ACIKLAMA equal to CEK gets
                    // bank, branch, cheque number, KREDIKARTNO and due date, and any other value
                    // goes to the else branch.
                    if (myReader2["ACIKLAMA"].ToString() == "CEK")
                    {
                        // The due date is parsed from its ToString text under the current culture
                        // and then reformatted as dd.MM.yyyy. A NULL VADETARIHI gives an empty
                        // string, and DateTime.Parse throws on it.
                        satirlar = satirlar + clsYazdir.soldanOkuSolaDayali(myReader2["BANKA"].ToString(), 25) + clsYazdir.soldanOkuSolaDayali(myReader2["SUBE"].ToString(), 30) + clsYazdir.soldanOkuSolaDayali(myReader2["CEKNO"].ToString(), 25) + clsYazdir.soldanOkuSolaDayali(myReader2["KREDIKARTNO"].ToString(), 20) + clsYazdir.soldanOkuSolaDayali(System.DateTime.Parse(myReader2["VADETARIHI"].ToString()).ToString("dd.MM.yyyy"), 15) + clsYazdir.sagdanOkuSagaDayali(clsYazdir.sayiCevir(myReader2["TOPLAM"].ToString(), 2), 10) + "\n";
                    }
                    else
                    {
                        // Non-cheque rows pass bosluk(50) into the four middle fields with the
                        // same widths, 30, 25, 20 and 15. Both kinds of row therefore use the same
                        // field sizes, and the amount takes the last field of 10.
                        satirlar = satirlar + clsYazdir.soldanOkuSolaDayali(myReader2["ACIKLAMA"].ToString(), 25) + clsYazdir.soldanOkuSolaDayali(bosluk(50), 30) + clsYazdir.soldanOkuSolaDayali(bosluk(50), 25) + clsYazdir.soldanOkuSolaDayali(bosluk(50), 20) + clsYazdir.soldanOkuSolaDayali(bosluk(50), 15) + clsYazdir.sagdanOkuSagaDayali(clsYazdir.sayiCevir(myReader2["TOPLAM"].ToString(), 2), 10) + "\n";
                    }
                    TOPLAMGENEL2 += double.Parse(myReader2["TOPLAM"].ToString());
                    // NAKITTOPLAM collects only rows whose ACIKLAMA is exactly NAKIT. It is
                    // printed just above the grand total.
                    if (myReader2["ACIKLAMA"].ToString() == "NAKIT")
                    {
                        NAKITTOPLAM += double.Parse(myReader2["TOPLAM"].ToString());
                    }
                    i2++;
                }

                myReader2.Close();
                myConnx.Close();
                // Pads the row block to at least six lines. With 4 rows, 2 extra newlines are
                // added; with 6 or more, none are.
                if (i2 < 6)
                {
                    for (int b = 0; b < 6 - i2; b++)
                    {
                        satirlar += "\n";
                    }
                }

                string yaziIle = "";
                // The total's text is split on frmGiris.clsDecimalDegeri. For example, 125.5 under
                // a comma culture gives "125,5", which splits into "125" and "5". A whole number
                // such as 125 gives a single part, so no Kurus text is added.
                string[] parcalar = TOPLAMGENEL2.ToString().Split(new char[] { Convert.ToChar(frmGiris.clsDecimalDegeri) });
                yaziIle = yaziIle + clsYazdir.ParaOku(parcalar[0]) + " TL ";
                if (parcalar.Length > 1)
                {
                    // A one-digit fraction is scaled to two digits, so "5" becomes "50", meaning
                    // 50 rather than 5.
                    if (parcalar[1].Length == 1)
                    {
                        parcalar[1] = parcalar[1] + "0";
                    }
                    // A fraction that parses to zero adds nothing. A non-zero one goes through
                    // ParaOku, followed by the Kurus label.
                    if (float.Parse(parcalar[1]) > 0)
                    {
                        yaziIle = yaziIle + ParaOku(parcalar[1]) + " Kurus ";
                    }
                }
                // turkcelestir runs once, on the whole combined text after both parts are built.
                yaziIle = turkcelestir(yaziIle);

                // On this layout, the position of each value is set by how many lines come before
                // it. Adding or removing a line here moves everything below it.
                TextWrite.WriteLine(bosluk(130));
                TextWrite.WriteLine(bosluk(130));
                TextWrite.WriteLine(bosluk(130));
                TextWrite.WriteLine(bosluk(130));
                TextWrite.WriteLine(bosluk(130));
                TextWrite.WriteLine(bosluk(130));
                TextWrite.WriteLine(bosluk(130));
                // The grand total is printed after bosluk(60), near the top of the page, ahead of
                // the row details.
                TextWrite.WriteLine(bosluk(60) + clsYazdir.sayiCevir(TOPLAMGENEL2.ToString(), 2));
                TextWrite.WriteLine(bosluk(100) + System.DateTime.Now.ToString("dd.MM.yyyy"));
                TextWrite.WriteLine(bosluk(100) + System.DateTime.Now.ToString("HH:mm"));
                // The UNVAN: prefix is stripped, then the line is padded and cut to 90 characters.
                TextWrite.WriteLine((bosluk(11) + lblMusteriUnvan.Text.Replace("UNVAN: ", "") + bosluk(100)).Substring(0, 90));
                TextWrite.WriteLine(bosluk(11) + yaziIle);
                TextWrite.WriteLine(bosluk(130));
                TextWrite.WriteLine(bosluk(130));
                TextWrite.WriteLine(bosluk(130));
                TextWrite.WriteLine(bosluk(130));
                // Every row in satirlar ends with "\n", and WriteLine then adds the writer's own
                // newline. The block is therefore followed by one extra empty line, and it mixes
                // two kinds of line ending.
                TextWrite.WriteLine(satirlar);
                // The cash total and the grand total are each right-aligned in a field of 10 after
                // bosluk(115).
                TextWrite.WriteLine(bosluk(115) + clsYazdir.sagdanOkuSagaDayali(clsYazdir.sayiCevir(NAKITTOPLAM.ToString(), 2), 10));
                TextWrite.WriteLine(bosluk(115) + clsYazdir.sagdanOkuSagaDayali(clsYazdir.sayiCevir(TOPLAMGENEL2.ToString(), 2), 10));
                TextWrite.WriteLine(bosluk(130));
                // The salesperson name is padded and cut to 60 characters.
                TextWrite.WriteLine((PlasiyerBilgileri.adi + bosluk(60)).Substring(0, 60));
                TextWrite.WriteLine(bosluk(130));
                TextWrite.WriteLine(bosluk(130));
                TextWrite.WriteLine(bosluk(130));
            }
            else if (PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.ZEBRAMZ320 || PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.ARGOX3230B)
            {

                // Zebra MZ320 shares this layout with the Argox cases that the block at the top
                // does not take. Its blank lines use sutunSayisi.
                TextWrite.WriteLine(bosluk(sutunSayisi));
                TextWrite.WriteLine(bosluk(sutunSayisi));
                TextWrite.WriteLine(bosluk(sutunSayisi));
                TextWrite.WriteLine(bosluk(sutunSayisi));
                TextWrite.WriteLine(bosluk(sutunSayisi));
                TextWrite.WriteLine(bosluk(sutunSayisi));

                TextWrite.WriteLine("=========TAHSILAT MAKBUZU ========");

                TextWrite.WriteLine(bosluk(25) + System.DateTime.Now.ToString("dd.MM.yyyy"));
                TextWrite.WriteLine(bosluk(sutunSayisi));
                TextWrite.WriteLine(bosluk(25) + System.DateTime.Now.ToString("HH:mm"));
                TextWrite.WriteLine("         " + lblMusteriKodu.Text);
                TextWrite.WriteLine(lblMusteriUnvan.Text);

                // Same filter as the Turkish ADP400 layout: today's date, customer, and this
                // document's series and number.
                SqlCeCommand myCommand2 = new SqlCeCommand("SELECT CH.MUSTERIKODU, M.IL,M.ILCE,M.UNVAN,M.ADRES,M.VERGIDAIRESI,M.VERGINUMARASI, CH.ACIKLAMA,CH.ALACAK AS TOPLAM,CH.KAYITZAMANI,CH.BANKA,CH.SUBE,CH.CEKNO FROM CARIHAREKETLER CH, MUSTERI M WHERE CH.MUSTERIKODU=M.MUSTERIKODU AND CH.GELENMI<>'E' AND EVRAKTIPI='TAHSILAT' AND CH.HAREKETTURU='A' AND CH.TARIH='" + (string.Format("{0:yyyy-MM-dd}", System.DateTime.Today)) + "' AND CH.MUSTERIKODU=@MUSTERIKODU AND CH.FATURAEVRAKSERI=@EVRAKSERI AND CH.FATURAEVRAKSIRA=@EVRAKSIRA", myConnx);
                myCommand2.Parameters.AddWithValue("@MUSTERIKODU", musteriKodu ?? "");
                myCommand2.Parameters.AddWithValue("@EVRAKSERI", txtEvrakSeri.Text);
                myCommand2.Parameters.AddWithValue("@EVRAKSIRA", txtEvrakSira.Text);

                double TOPLAMGENEL2 = 0;

                SqlCeDataReader myReader2 = myCommand2.ExecuteReader();
                int i2 = 0;
                while (myReader2.Read())
                {
                    if (i2 == 0)
                    {

                        TextWrite.WriteLine(myReader2["ADRES"].ToString());
                        TextWrite.WriteLine(myReader2["IL"].ToString() + "/ " + myReader2["ILCE"].ToString());
                        // The tax office and tax number are separated by bosluk(5) here, compared
                        // with bosluk(20) in the ADP400 layout.
                        TextWrite.WriteLine(bosluk(5) + myReader2["VERGIDAIRESI"].ToString() + bosluk(5) + myReader2["VERGINUMARASI"].ToString());
                        TextWrite.WriteLine(bosluk(sutunSayisi));
                        TextWrite.WriteLine(bosluk(sutunSayisi));
                    }

                    TextWrite.WriteLine(clsYazdir.soldanOkuSolaDayali(myReader2["ACIKLAMA"].ToString(), 10) + bosluk(2) + clsYazdir.soldanOkuSagaDayali(myReader2["CEKNO"].ToString(), 10) + clsYazdir.soldanOkuSagaDayali(clsYazdir.sayiCevir(myReader2["TOPLAM"].ToString(), 2), 10));
                    TOPLAMGENEL2 += double.Parse(myReader2["TOPLAM"].ToString());
                    i2++;
                }

                myReader2.Close();
                myConnx.Close();
                TextWrite.WriteLine(bosluk(sutunSayisi));
                TextWrite.WriteLine("----------------------------------------------");
                TextWrite.WriteLine("TAHSILAT TUTARI: " + clsYazdir.soldanOkuSolaDayali(clsYazdir.sayiCevir(TOPLAMGENEL2.ToString(), 2), 23));
                TextWrite.WriteLine("----------------------------------------------");
                TextWrite.WriteLine("SON BAKIYE :" + lblUstBakiye.Text);
                TextWrite.WriteLine(bosluk(sutunSayisi));
                TextWrite.WriteLine(bosluk(sutunSayisi));
                TextWrite.WriteLine(bosluk(sutunSayisi));
                TextWrite.WriteLine(bosluk(sutunSayisi));
                TextWrite.WriteLine(bosluk(sutunSayisi));
                // Pads with 25 - (i2 + 13) blank lines. With 2 rows that is 10 lines; with 12 or
                // more rows, none are added.
                for (int b = 0; b < 25 - (i2 + 13); b++)
                {
                    TextWrite.WriteLine(bosluk(sutunSayisi));
                }
                TextWrite.WriteLine(clsYazdir.soldanOkuSolaDayali(frmGiris.plasiyerKodu, 25));
                TextWrite.WriteLine(clsYazdir.soldanOkuSolaDayali(lblMusteriUnvan.Text, 30));

                // This literal line is written last, after the signature lines, and only in this
                // layout.
                TextWrite.WriteLine("satirsonu");
            }
            else if (PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.EPSONTMU295)
            {

                // The Epson layout writes seven leading blank lines and, unlike the Zebra one, no
                // title line.
                TextWrite.WriteLine(bosluk(sutunSayisi));
                TextWrite.WriteLine(bosluk(sutunSayisi));
                TextWrite.WriteLine(bosluk(sutunSayisi));
                TextWrite.WriteLine(bosluk(sutunSayisi));
                TextWrite.WriteLine(bosluk(sutunSayisi));
                TextWrite.WriteLine(bosluk(sutunSayisi));
                TextWrite.WriteLine(bosluk(sutunSayisi));

                TextWrite.WriteLine(bosluk(25) + System.DateTime.Now.ToString("dd.MM.yyyy"));
                TextWrite.WriteLine(bosluk(sutunSayisi));
                TextWrite.WriteLine(bosluk(25) + System.DateTime.Now.ToString("HH:mm"));
                TextWrite.WriteLine("         " + lblMusteriKodu.Text);
                TextWrite.WriteLine(lblMusteriUnvan.Text);

                // Same filter as the Zebra/Argox and Turkish ADP400 layouts.
                SqlCeCommand myCommand2 = new SqlCeCommand("SELECT CH.MUSTERIKODU, M.IL,M.ILCE,M.UNVAN,M.ADRES,M.VERGIDAIRESI,M.VERGINUMARASI, CH.ACIKLAMA,CH.ALACAK AS TOPLAM,CH.KAYITZAMANI,CH.BANKA,CH.SUBE,CH.CEKNO FROM CARIHAREKETLER CH, MUSTERI M WHERE CH.MUSTERIKODU=M.MUSTERIKODU AND CH.GELENMI<>'E' AND EVRAKTIPI='TAHSILAT' AND CH.HAREKETTURU='A' AND CH.TARIH='" + (string.Format("{0:yyyy-MM-dd}", System.DateTime.Today)) + "' AND CH.MUSTERIKODU=@MUSTERIKODU AND CH.FATURAEVRAKSERI=@EVRAKSERI AND CH.FATURAEVRAKSIRA=@EVRAKSIRA", myConnx);
                myCommand2.Parameters.AddWithValue("@MUSTERIKODU", musteriKodu ?? "");
                myCommand2.Parameters.AddWithValue("@EVRAKSERI", txtEvrakSeri.Text);
                myCommand2.Parameters.AddWithValue("@EVRAKSIRA", txtEvrakSira.Text);

                double TOPLAMGENEL2 = 0;

                SqlCeDataReader myReader2 = myCommand2.ExecuteReader();
                int i2 = 0;
                while (myReader2.Read())
                {
                    if (i2 == 0)
                    {

                        TextWrite.WriteLine(myReader2["ADRES"].ToString());
                        TextWrite.WriteLine(myReader2["IL"].ToString() + "/ " + myReader2["ILCE"].ToString());
                        TextWrite.WriteLine(bosluk(5) + myReader2["VERGIDAIRESI"].ToString() + bosluk(5) + myReader2["VERGINUMARASI"].ToString());
                        TextWrite.WriteLine(bosluk(sutunSayisi));
                        TextWrite.WriteLine(bosluk(sutunSayisi));
                    }

                    TextWrite.WriteLine(clsYazdir.soldanOkuSolaDayali(myReader2["ACIKLAMA"].ToString(), 10) + bosluk(2) + clsYazdir.soldanOkuSagaDayali(myReader2["CEKNO"].ToString(), 10) + clsYazdir.soldanOkuSagaDayali(clsYazdir.sayiCevir(myReader2["TOPLAM"].ToString(), 2), 10));
                    TOPLAMGENEL2 += double.Parse(myReader2["TOPLAM"].ToString());
                    i2++;
                }

                myReader2.Close();
                myConnx.Close();
                TextWrite.WriteLine(bosluk(sutunSayisi));
                TextWrite.WriteLine("---------------------------------------------------------");
                TextWrite.WriteLine("TAHSILAT TUTARI: " + clsYazdir.soldanOkuSolaDayali(clsYazdir.sayiCevir(TOPLAMGENEL2.ToString(), 2), 23));
                TextWrite.WriteLine("---------------------------------------------------------");
                TextWrite.WriteLine("SON BAKIYE :" + lblUstBakiye.Text);
                TextWrite.WriteLine(bosluk(sutunSayisi));
                TextWrite.WriteLine(bosluk(sutunSayisi));
                TextWrite.WriteLine(bosluk(sutunSayisi));
                TextWrite.WriteLine(bosluk(sutunSayisi));
                TextWrite.WriteLine(bosluk(sutunSayisi));
                // Pads with 47 - (i2 + 13) blank lines. With 4 rows that is 30 lines; with 34 or
                // more rows, none are added.
                for (int b = 0; b < 47 - (i2 + 13); b++)
                {
                    TextWrite.WriteLine(bosluk(sutunSayisi));
                }
                TextWrite.WriteLine(clsYazdir.soldanOkuSolaDayali(frmGiris.plasiyerKodu, 25));
                TextWrite.WriteLine(clsYazdir.soldanOkuSolaDayali(lblMusteriUnvan.Text, 30));
            }
            // Closing flushes the writer's buffer to disk. The print routines below receive only
            // the file path, so this must come before any of them.
            TextWrite.Close();
            // yazdirmaTipi is compared as a string. Any value other than 0 to 4 prints nothing,
            // and the file stays in the Evraklar folder.
            if (frmGiris.yazdirmaTipi == "0")
            {
                // The same test appears in every mode. The NL language and both Pidion types
                // always go through YazdirPidion1300 with the path, series, number and two zeros,
                // whatever yazdirmaTipi holds.
                if (PlasiyerBilgileri.dil == PlasiyerBilgileri.dilSecenekleri.NL || PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.PIDION1300 || PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.PIDION1500)
                {
                    clsYazdir.YazdirPidion1300(yolG, txtEvrakSeri.Text, txtEvrakSira.Text, 0, 0);
                    // A duplicate copy repeats the identical call on the same file. No second file
                    // is written.
                    if (chkCiftNusha.Checked)
                    {
                        clsYazdir.YazdirPidion1300(yolG, txtEvrakSeri.Text, txtEvrakSira.Text, 0, 0);
                    }
                }
                else
                {
                    // In mode 0, Zebra MZ320 gets its own routine along with the port
                    // frmGiris.blueToothPort2 and the column count.
                    if (PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.ZEBRAMZ320)
                    {
                        clsYazdir.direkYazdirZebraMz320(frmGiris.blueToothPort2, yolG, sutunSayisi);
                        if (chkCiftNusha.Checked)
                        {
                            clsYazdir.direkYazdirZebraMz320(frmGiris.blueToothPort2, yolG, sutunSayisi);
                        }
                    }

                    else if (PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.QSPRINTER)
                    {
                        // This if/else follows the Zebra check above. For any model other than
                        // ZEBRAMZ320 or QSPRINTER, the else branch calls direkYazdir0.
                        clsYazdir.direkYazdirQSPRINTER(frmGiris.blueToothPort2, yolG, sutunSayisi);
                        if (chkCiftNusha.Checked)
                        {
                            clsYazdir.direkYazdirQSPRINTER(frmGiris.blueToothPort2, yolG, sutunSayisi);
                        }
                    }
                    else
                    {
                        // Every other printer type in mode 0 ends up here with the same port, path
                        // and column count.
                        clsYazdir.direkYazdir0(frmGiris.blueToothPort2, yolG, sutunSayisi);
                        if (chkCiftNusha.Checked)
                        {
                            clsYazdir.direkYazdir0(frmGiris.blueToothPort2, yolG, sutunSayisi);
                        }
                    }
                }
            }
            else if (frmGiris.yazdirmaTipi == "1")
            {
                if (PlasiyerBilgileri.dil == PlasiyerBilgileri.dilSecenekleri.NL || PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.PIDION1300 || PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.PIDION1500)
                {
                    clsYazdir.YazdirPidion1300(yolG, txtEvrakSeri.Text, txtEvrakSira.Text, 0, 0);
                    if (chkCiftNusha.Checked)
                    {
                        clsYazdir.YazdirPidion1300(yolG, txtEvrakSeri.Text, txtEvrakSira.Text, 0, 0);
                    }
                }
                else
                {

                    // In mode 1, every type outside the Pidion/NL test uses direkYazdir1, with no
                    // per-model split.
                    clsYazdir.direkYazdir1(frmGiris.blueToothPort2, yolG, sutunSayisi);
                    if (chkCiftNusha.Checked)
                    {
                        clsYazdir.direkYazdir1(frmGiris.blueToothPort2, yolG, sutunSayisi);
                    }

                }
            }
            else if (frmGiris.yazdirmaTipi == "2")
            {
                if (PlasiyerBilgileri.dil == PlasiyerBilgileri.dilSecenekleri.NL || PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.PIDION1300 || PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.PIDION1500)
                {
                    clsYazdir.YazdirPidion1300(yolG, txtEvrakSeri.Text, txtEvrakSira.Text, 0, 0);
                    if (chkCiftNusha.Checked)
                    {
                        clsYazdir.YazdirPidion1300(yolG, txtEvrakSeri.Text, txtEvrakSira.Text, 0, 0);
                    }
                }
                else
                {

                    // Mode 2 works like mode 1, but calls direkYazdir2.
                    clsYazdir.direkYazdir2(frmGiris.blueToothPort2, yolG, sutunSayisi);
                    if (chkCiftNusha.Checked)
                    {
                        clsYazdir.direkYazdir2(frmGiris.blueToothPort2, yolG, sutunSayisi);
                    }

                }
            }
            else if (frmGiris.yazdirmaTipi == "3")
            {
                if (PlasiyerBilgileri.dil == PlasiyerBilgileri.dilSecenekleri.NL || PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.PIDION1300 || PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.PIDION1500)
                {
                    clsYazdir.YazdirPidion1300(yolG, txtEvrakSeri.Text, txtEvrakSira.Text, 0, 0);
                    if (chkCiftNusha.Checked)
                    {
                        clsYazdir.YazdirPidion1300(yolG, txtEvrakSeri.Text, txtEvrakSira.Text, 0, 0);
                    }
                }
                else
                {
                    // YazdirCasio takes the path first and the port second, the reverse of the
                    // direkYazdir calls, and receives no column count.
                    clsYazdir.YazdirCasio(yolG, frmGiris.blueToothPort2);
                    if (chkCiftNusha.Checked)
                    {
                        clsYazdir.YazdirCasio(yolG, frmGiris.blueToothPort2);
                    }
                }
            }
            else if (frmGiris.yazdirmaTipi == "4")
            {
                if (PlasiyerBilgileri.dil == PlasiyerBilgileri.dilSecenekleri.NL || PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.PIDION1300 || PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.PIDION1500)
                {
                    clsYazdir.YazdirPidion1300(yolG, txtEvrakSeri.Text, txtEvrakSira.Text, 0, 0);
                    if (chkCiftNusha.Checked)
                    {
                        clsYazdir.YazdirPidion1300(yolG, txtEvrakSeri.Text, txtEvrakSira.Text, 0, 0);
                    }
                }
                else
                {
                    // In mode 4, both branches make the same YazdirPidion1300 call, so every
                    // printer type prints through it.
                    clsYazdir.YazdirPidion1300(yolG, txtEvrakSeri.Text, txtEvrakSira.Text, 0, 0);
                    if (chkCiftNusha.Checked)
                    {
                        clsYazdir.YazdirPidion1300(yolG, txtEvrakSeri.Text, txtEvrakSira.Text, 0, 0);
                    }
                }
            }


        }
    }
}
