/*
 * Builds and prints collection receipts and handles the delete, print, signature and close buttons
 * of the document view. All of these methods read the same document identity: the evrakSeri,
 * evrakSira, evrakTipi, normalIade and alisSatisTipi fields, plus the static connection, path and
 * printer settings on frmGiris and PlasiyerBilgileri. The receipt path writes a text file from
 * CARIHAREKETLER rows and closes it before handing its path to a printer routine chosen by
 * frmGiris.yazdirmaTipi. The delete handlers remove rows tied to the document and then close the
 * form, or show the exception message if a step fails.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace TorbeLix
{
    public partial class frmEvrakIncele : Form
    {
        /// <summary>
        /// Writes the collection receipt for the series and number in the text boxes to
        /// Evraklar\Tahsilat.txt under the company database folder, then prints it once, or twice
        /// when chkCiftNusha is checked.
        /// </summary>
        private void tahsilatYaz_()
        {
            // num starts at 120 and is only passed to the direkYazdir routines. If both radio
            // buttons are checked, the Epson check runs last and wins with 80.
            int num = 120;
            if (this.radioAdp400.Checked)
            {
                num = 60;
            }
            if (this.radioEpson.Checked)
            {
                num = 80;
            }
            // The connection stays open while the header is written and is closed inside each
            // branch after its reader finishes.
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            conn.Open();
            string path = frmGiris.ceSirketDbYol + @"\Evraklar\";
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            path = path + @"\Tahsilat.txt";
            // Any receipt left from an earlier run is removed, so the file holds only this
            // document's lines.
            if (File.Exists(path))
            {
                File.Delete(path);
            }
            // Encoding.Default writes the text in the system's ANSI code page rather than UTF-8.
            TextWriter tw = new StreamWriter(path, false, Encoding.Default);
            // The Pidion layout is 32 characters wide, with labels of its own. The other layout is
            // 60 to 70 characters wide, with Turkish labels and columns for bank and cheque
            // number.
            if (this.radioPidion.Checked)
            {
                tw.WriteLine(this.bosluk(0x20));
                tw.WriteLine("--------------------------------");
                tw.WriteLine("Datum : " + DateTime.Now.ToString("dd.MM.yyyy"));
                tw.WriteLine("Uur   : " + DateTime.Now.ToString("HH:mm"));
                tw.WriteLine("Nummer:" + this.txtEvrakSeri.Text + "-" + this.txtEvrakSira.Text);
                tw.WriteLine("Klant Nummer:" + this.lblUstKodu.Text);
                tw.WriteLine("Naam  :" + this.lblMusteriUnvan.Text);
                tw.WriteLine(this.bosluk(0x20));
                // Only credit movements (HAREKETTURU 'A') of collection type are selected, and
                // rows whose GELENMI is 'E' are left out. The ALACAK amount is read under the name
                // TOPLAM.
                SqlCeCommand cmd = new SqlCeCommand("SELECT CH.MUSTERIKODU, M.UNVAN, CH.ACIKLAMA,CH.ALACAK AS TOPLAM,CH.KAYITZAMANI,CH.BANKA,CH.SUBE,CH.CEKNO FROM CARIHAREKETLER CH, MUSTERI M WHERE CH.MUSTERIKODU=M.MUSTERIKODU AND CH.GELENMI<>'E' AND EVRAKTIPI='TAHSILAT' AND CH.HAREKETTURU='A' AND CH.EVRAKSERI=@evrakSeri AND CH.EVRAKSIRANO=@evrakSira", conn);
                cmd.Parameters.AddWithValue("@evrakSeri", this.txtEvrakSeri.Text);
                cmd.Parameters.AddWithValue("@evrakSira", this.txtEvrakSira.Text);
                // Running total of TOPLAM for the footer. For example, rows of 100 and 25.5 give
                // 125.5, which is printed with two decimals through sayiCevir.
                float num2 = 0f;
                SqlCeDataReader reader = cmd.ExecuteReader();
                tw.WriteLine("--------------------------------");
                tw.WriteLine("BETALING                   TOTAL");
                tw.WriteLine("--------------------------------");
                while (reader.Read())
                {
                    // The description is left-aligned in 10 characters and the amount is
                    // right-aligned in 10 characters, which fills the 32-column line.
                    tw.WriteLine(this.clsYazdir.soldanOkuSolaDayali(reader["ACIKLAMA"].ToString(), 10) + "            " + this.clsYazdir.soldanOkuSagaDayali(this.clsYazdir.sayiCevir(reader["TOPLAM"].ToString(), 2), 10));
                    // float.Parse uses the current culture, so the stored amount text must match
                    // its decimal separator.
                    num2 += float.Parse(reader["TOPLAM"].ToString());
                }
                reader.Close();
                conn.Close();
                tw.WriteLine(this.bosluk(0x20));
                tw.WriteLine("TOTAAL : " + this.clsYazdir.soldanOkuSolaDayali(this.clsYazdir.sayiCevir(num2.ToString(), 2), 0x17));
                tw.WriteLine(this.bosluk(0x20));
                tw.WriteLine(this.bosluk(0x20));
                tw.WriteLine(this.bosluk(0x20));
                tw.WriteLine(this.bosluk(0x20));
                tw.WriteLine(this.bosluk(0x20));
            }
            else
            {
                tw.WriteLine(this.bosluk(60));
                tw.WriteLine("                  TAHSILAT MAKBUZU                              ");
                tw.WriteLine(this.bosluk(0x35) + "THS. TARIH: " + DateTime.Now.ToString("dd.MM.yyyy"));
                tw.WriteLine(this.bosluk(0x35) + "THS. SAATI: " + DateTime.Now.ToString("HH:mm"));
                tw.WriteLine(this.bosluk(0x35) + "EVRAK NO: " + this.txtEvrakSeri.Text + "-" + this.txtEvrakSira.Text);
                // The prefixes "KODU: " and "UNVAN: " are stripped from the labels. The padded
                // text is cut to 60 characters, so a longer name is truncated.
                tw.WriteLine((this.lblUstKodu.Text.Replace("KODU: ", "") + this.bosluk(60)).Substring(0, 60));
                tw.WriteLine((this.lblMusteriUnvan.Text.Replace("UNVAN: ", "") + this.bosluk(60)).ToString().Substring(0, 60));
                tw.WriteLine(this.bosluk(60));
                // Same query as the Pidion branch. This layout also prints BANKA and CEKNO for
                // each row.
                SqlCeCommand cmd = new SqlCeCommand("SELECT CH.MUSTERIKODU, M.UNVAN, CH.ACIKLAMA,CH.ALACAK AS TOPLAM,CH.KAYITZAMANI,CH.BANKA,CH.SUBE,CH.CEKNO FROM CARIHAREKETLER CH, MUSTERI M WHERE CH.MUSTERIKODU=M.MUSTERIKODU AND CH.GELENMI<>'E' AND EVRAKTIPI='TAHSILAT' AND CH.HAREKETTURU='A' AND CH.EVRAKSERI=@evrakSeri AND CH.EVRAKSIRANO=@evrakSira", conn);
                cmd.Parameters.AddWithValue("@evrakSeri", this.txtEvrakSeri.Text);
                cmd.Parameters.AddWithValue("@evrakSira", this.txtEvrakSira.Text);
                float num3 = 0f;
                SqlCeDataReader reader = cmd.ExecuteReader();
                tw.WriteLine("======================================================================");
                tw.WriteLine("TIPI                 TUTAR        BANKA           CEKNO               ");
                tw.WriteLine("======================================================================");
                while (reader.Read())
                {
                    // The amount is right-aligned in a 10-character column by padding with 10
                    // minus its length. For example, "150" gets a padding of 7. BANKA and CEKNO
                    // are appended without padding.
                    tw.WriteLine(" " + (reader["ACIKLAMA"].ToString() + this.bosluk(10)).Substring(0, 10) + "     " + (this.bosluk(10 - reader["TOPLAM"].ToString().Length) + reader["TOPLAM"].ToString()).Substring(0, 10) + "       " + reader["BANKA"].ToString() + "        " + reader["CEKNO"].ToString());
                    num3 += float.Parse(reader["TOPLAM"].ToString());
                }
                reader.Close();
                conn.Close();
                tw.WriteLine(this.bosluk(60));
                // The total is right-aligned the same way, but in 8 characters. It uses the raw
                // float text, not sayiCevir.
                tw.WriteLine("TOPLAM TAHSILAT : " + (this.bosluk(8 - num3.ToString().Length) + num3.ToString()).Substring(0, 8));
                // The balance comes from lblBakiye as displayed, not from the query.
                tw.WriteLine(("BAKIYENIZ       :   " + this.lblBakiye.Text + this.bosluk(60)).Substring(0, 60));
                tw.WriteLine(this.bosluk(60));
                tw.WriteLine(this.bosluk(60));
                tw.WriteLine(this.bosluk(60));
                tw.WriteLine(this.bosluk(60));
                tw.WriteLine(this.bosluk(60));
            }
            // The writer must be closed before printing so that all buffered lines reach the file
            // the printer routines read.
            tw.Close();
            // Each print type calls a different clsYazdir routine. A yazdirmaTipi outside "0" to
            // "4" prints nothing and leaves only the file.
            if (frmGiris.yazdirmaTipi == "0")
            {
                this.clsYazdir.direkYazdir0(frmGiris.blueToothPort2, path, num);
                if (this.chkCiftNusha.Checked)
                {
                    this.clsYazdir.direkYazdir0(frmGiris.blueToothPort2, path, num);
                }
            }
            else if (frmGiris.yazdirmaTipi == "1")
            {
                this.clsYazdir.direkYazdir1(frmGiris.blueToothPort2, path, num);
                if (this.chkCiftNusha.Checked)
                {
                    this.clsYazdir.direkYazdir1(frmGiris.blueToothPort2, path, num);
                }
            }
            else if (frmGiris.yazdirmaTipi == "2")
            {
                this.clsYazdir.direkYazdir2(frmGiris.blueToothPort2, path, num);
                if (this.chkCiftNusha.Checked)
                {
                    this.clsYazdir.direkYazdir2(frmGiris.blueToothPort2, path, num);
                }
            }
            else if (frmGiris.yazdirmaTipi == "3")
            {
                // The Casio routine receives the path and port but not num.
                this.clsYazdir.YazdirCasio(path, frmGiris.blueToothPort2);
                if (this.chkCiftNusha.Checked)
                {
                    this.clsYazdir.YazdirCasio(path, frmGiris.blueToothPort2);
                }
            }
            else if (frmGiris.yazdirmaTipi == "4")
            {
                // The Pidion routine receives the document series and number and two zero floats
                // instead of a port or width.
                this.clsYazdir.YazdirPidion1300(path, this.txtEvrakSeri.Text, this.txtEvrakSira.Text, 0f, 0f);
                if (this.chkCiftNusha.Checked)
                {
                    this.clsYazdir.YazdirPidion1300(path, this.txtEvrakSeri.Text, this.txtEvrakSira.Text, 0f, 0f);
                }
            }
        }

        /// <summary>
        /// Reloads the template settings whenever a different depot transfer template is picked.
        /// </summary>
        private void cmbSablonDepoTransfer_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.sablonBilgisiYukle(this.cmbSablonDepoTransfer.Text);
        }

        /// <summary>
        /// Prints the depot transfer on a roll printer. Print type "4" always goes to the Pidion
        /// routine; otherwise the routine is chosen by the configured printer model.
        /// </summary>
        private void btnYazdirRuloDepoTransfer_Click(object sender, EventArgs e)
        {
            // DateTime.Parse throws if the label text is not a date in the current culture, and
            // the exception happens before any printing.
            DateTime evrakTarihi = DateTime.Parse(this.lblTarihDepoTransfer.Text);
            if (this.cmbYazdirmaTipiDepoTransfer.Text == "4")
            {
                clsEvrakTek.Pidion1300Yazdir(evrakSeri, evrakSira, this.kaynakDepoKodu, this.lblKaynakDepo.Text, this.hedefDepoKodu, this.lblHedefDepo.Text);
            }
            else if (PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.ARGOX3230B)
            {
                clsEvrakTek.ArgoxDatYazdir(evrakSeri, evrakSira, this.kaynakDepoKodu, this.lblKaynakDepo.Text, this.hedefDepoKodu, this.lblHedefDepo.Text, this.cmbComPortDepoTransfer.Text);
            }
            else if (PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.ZEBRAMZ320)
            {
                // The Zebra routine receives 48 (0x30) in the position where the default routine
                // receives 60. The other arguments match the default call.
                clsEvrakTek.depoTransferRuloYazdirZEBRAMZ320(evrakSeri, evrakSira, this.kaynakDepoKodu, this.hedefDepoKodu, evrakTarihi, 0x30, this.cmbComPortDepoTransfer.Text, this.cmbYazdirmaTipiDepoTransfer.Text, false, this.lblKaynakDepo.Text, this.lblHedefDepo.Text);
            }
            else
            {
                clsEvrakTek.depoTransferRuloYazdir(evrakSeri, evrakSira, this.kaynakDepoKodu, this.hedefDepoKodu, evrakTarihi, 60, this.cmbComPortDepoTransfer.Text, this.cmbYazdirmaTipiDepoTransfer.Text, false, this.lblKaynakDepo.Text, this.lblHedefDepo.Text);
            }
        }

        /// <summary>
        /// Builds and prints the depot transfer as a "DAT" document from the selected template.
        /// Printing is refused until a template is chosen.
        /// </summary>
        private void btnYazdirDepoTransfer_Click(object sender, EventArgs e)
        {
            if (this.cmbSablonDepoTransfer.Text != "")
            {
                // stoklariBirlestir is cleared before evrakOlustur is called.
                stoklariBirlestir = false;
                clsYazdir yazdir = new clsYazdir();
                // The document is passed as type "DEPOTRANSFER", with "SATIS" and "NORMAL" fixed.
                // The port and print type come from the depot transfer combos.
                yazdir.evrakOlustur(maxSatir, maxStun, maxKacKalem, uzunKarakterSayisi, kisaKarakterSayisi, evrakSeri, evrakSira, "SATIS", "DEPOTRANSFER", "NORMAL", musteriKodu, tabloDetay, this.cmbSablonDepoTransfer.Text, ilkSayfaBoslugu, tabloMaster, this.cmbComPortDepoTransfer.Text, false, faturaKacKalemGruplu, this.cmbYazdirmaTipiDepoTransfer.Text, 0f, 0f, "DAT");
                ((Button) sender).Enabled = false;
            }
            else
            {
                MessageBox.Show("Sablon Seciniz.");
                this.cmbSablonDepoTransfer.Focus();
            }
        }

        /// <summary>
        /// Deletes the whole saved document after a permission check and a Yes/No question whose
        /// default is No.
        /// </summary>
        private void btnSiparisIptal_Click(object sender, EventArgs e)
        {
            if (PlasiyerBilgileri.satisIptal)
            {
                if (MessageBox.Show("Evrağı silmek istediğinizden eminmisiniz ?\nKaydedilmiş evrak tamamen silinecektir.", "Soru", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
                    try
                    {
                        SqlCeCommand cmd;
                        SqlCeDataReader reader;
                        conn.Open();
                        // The detail table name comes from tabloDetay. The rows are matched on
                        // series, sequence, purchase/sale type, document type and normal/return
                        // flag.
                        cmd = new SqlCeCommand("SELECT * FROM " + tabloDetay + " WHERE EVRAKSERI=@evrakSeri AND EVRAKSIRA=@evrakSira AND TIPI=@tipi AND EVRAKTIPI=@evrakTipi AND NORMALIADE=@normalIade", conn);
                        cmd.Parameters.AddWithValue("@evrakSeri", evrakSeri);
                        cmd.Parameters.AddWithValue("@evrakSira", evrakSira);
                        cmd.Parameters.AddWithValue("@tipi", alisSatisTipi);
                        cmd.Parameters.AddWithValue("@evrakTipi", evrakTipi);
                        cmd.Parameters.AddWithValue("@normalIade", normalIade);
                        reader = cmd.ExecuteReader();
                        while (reader.Read())
                        {
                            // Each detail row is deleted by ID while the reader is still walking
                            // the result set.
                            clsIslemler.sqlCalistir("DELETE FROM " + tabloDetay + " WHERE ID='" + reader["ID"].ToString() + "'", false);
                            // Only invoices and waybills move vehicle stock. Orders just lose
                            // their detail rows.
                            if (((evrakTipi == "FATURA") || (evrakTipi == "IRSALIYE")))
                            {
                                double aracVeriTabanindakiMiktar = 0;
                                // Cancelling a sale puts the quantity back into vehicle stock; any
                                // other type takes it out. For example, stock 10 with a sold
                                // quantity of 3 becomes 13, and a purchased 3 gives 7.
                                if (alisSatisTipi == "SATIS")
                                {
                                    aracVeriTabanindakiMiktar = clsEvraklar.aracStokMiktari(reader["STOKKODU"].ToString(), reader["DEPOKODU"].ToString()) + double.Parse(reader["MIKTAR"].ToString());
                                }
                                else
                                {
                                    aracVeriTabanindakiMiktar = clsEvraklar.aracStokMiktari(reader["STOKKODU"].ToString(), reader["DEPOKODU"].ToString()) - double.Parse(reader["MIKTAR"].ToString());
                                }
                                // The new quantity and the row's MIKTAR go to
                                // aracStokgundanDusYadaEkle along with the depot, BIREBIR value
                                // and document flags.
                                clsEvrakTek.aracStokgundanDusYadaEkle(reader["STOKKODU"].ToString(), aracVeriTabanindakiMiktar, reader["DEPOKODU"].ToString(), reader["BIREBIR"].ToString(), normalIade, alisSatisTipi, double.Parse(reader["MIKTAR"].ToString()), double.Parse(reader["MIKTAR"].ToString()), true, double.Parse(reader["MIKTAR"].ToString()), evrakTipi);
                            }
                        }
                        // The reader and connection are closed before the master deletes, which
                        // each open a connection of their own.
                        reader.Close();
                        conn.Close();
                        // Master rows are matched on the series and number text boxes, while the
                        // detail rows used the evrakSeri and evrakSira fields. Both must hold the
                        // same document.
                        if (evrakTipi == "FATURA")
                        {
                            this.parametreliCalistir("DELETE FROM CARIHAREKETLER WHERE EVRAKSERI=@p0 AND EVRAKSIRANO=@p1 AND NORMALIADE=@p2 AND EVRAKTIPI=@p3", this.txtEvrakSeri.Text, this.txtEvrakSira.Text, normalIade, evrakTipi);
                            // Invoice deletion also removes collection movements with the same
                            // series, number and normal/return flag.
                            this.parametreliCalistir("DELETE FROM CARIHAREKETLER WHERE EVRAKSERI=@p0 AND EVRAKSIRANO=@p1 AND NORMALIADE=@p2 AND EVRAKTIPI='TAHSILAT'", this.txtEvrakSeri.Text, this.txtEvrakSira.Text, normalIade);
                            this.parametreliCalistir("DELETE FROM IRSALIYEMASTER WHERE EVRAKSERI=@p0 AND EVRAKSIRA=@p1 AND NORMALIADE=@p2 AND TIPI=@p3 AND EVRAKTIPI=@p4", this.txtEvrakSeri.Text, this.txtEvrakSira.Text, normalIade, alisSatisTipi, evrakTipi);
                            this.parametreliCalistir("DELETE FROM FATURAMASTER WHERE EVRAKSERI=@p0 AND EVRAKSIRA=@p1 AND NORMALIADE=@p2 AND TIPI=@p3 AND EVRAKTIPI=@p4", this.txtEvrakSeri.Text, this.txtEvrakSira.Text, normalIade, alisSatisTipi, evrakTipi);
                            this.parametreliCalistir("DELETE FROM STOKHAR_BEDEN_HAREKETLERI WHERE EVRAKSERI=@p0 AND EVRAKSIRA=@p1 AND NORMALIADE=@p2 AND EVRAKTIPI=@p3", this.txtEvrakSeri.Text, this.txtEvrakSira.Text, normalIade, evrakTipi);
                        }
                        else if (evrakTipi == "IRSALIYE")
                        {
                            this.parametreliCalistir("DELETE FROM IRSALIYEMASTER WHERE EVRAKSERI=@p0 AND EVRAKSIRA=@p1 AND NORMALIADE=@p2 AND TIPI=@p3 AND EVRAKTIPI=@p4", this.txtEvrakSeri.Text, this.txtEvrakSira.Text, normalIade, alisSatisTipi, evrakTipi);
                        }
                        else if (evrakTipi == "SIPARIS")
                        {
                            this.parametreliCalistir("DELETE FROM SIPARISMASTER WHERE EVRAKSERI=@p0 AND EVRAKSIRA=@p1 AND NORMALIADE=@p2 AND TIPI=@p3 AND EVRAKTIPI=@p4", this.txtEvrakSeri.Text, this.txtEvrakSira.Text, normalIade, alisSatisTipi, evrakTipi);
                        }
                        // The form closes only after every delete has run.
                        base.Close();
                    }
                    catch (Exception ex)
                    {
                        conn.Close();
                        MessageBox.Show("Evrak silinemedi.\n" + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                }
            }
            else
            {
                MessageBox.Show("Üzgünüm.. evrak silmek için yetkiniz yok.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }

        private void parametreliCalistir(string sql, params object[] degerler)
        {
            // The using blocks dispose the command and connection even when ExecuteNonQuery
            // throws, and the exception passes to the caller.
            using (SqlCeConnection baglanti = new SqlCeConnection(frmGiris.ceConnStringSirket))
            {
                baglanti.Open();
                using (SqlCeCommand komut = new SqlCeCommand(sql, baglanti))
                {
                    for (int i = 0; i < degerler.Length; i++)
                    {
                        komut.Parameters.AddWithValue("@p" + i, degerler[i]);
                    }
                    komut.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Deletes collection movements linked to this document after the collection-cancel
        /// permission check and a Yes/No question whose default is No.
        /// </summary>
        private void btnTahsilatIptal_Click(object sender, EventArgs e)
        {
            if (PlasiyerBilgileri.tahsilatIptal)
            {
                if (MessageBox.Show("Tahsilatı silmek istediğinizden eminmisiniz ?\nKaydedilmiş evrak tamamen silinecektir.", "Soru", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
                    try
                    {
                        conn.Open();
                        // The rows are matched on FATURAEVRAKSERI and FATURAEVRAKSIRA, the invoice
                        // link columns, not on the movement's own series columns.
                        SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM CARIHAREKETLER WHERE FATURAEVRAKSERI=@evrakSeri AND FATURAEVRAKSIRA=@evrakSira AND EVRAKTIPI=@evrakTipi", conn);
                        cmd.Parameters.AddWithValue("@evrakSeri", evrakSeri);
                        cmd.Parameters.AddWithValue("@evrakSira", evrakSira);
                        cmd.Parameters.AddWithValue("@evrakTipi", evrakTipi);
                        SqlCeDataReader reader = cmd.ExecuteReader();
                        while (reader.Read())
                        {
                            // Each matching movement is deleted by ID while the reader is still
                            // open.
                            clsIslemler.sqlCalistir("DELETE FROM CARIHAREKETLER WHERE ID='" + reader["ID"].ToString() + "'", false);
                        }
                        reader.Close();
                        conn.Close();
                        base.Close();
                    }
                    catch (Exception ex)
                    {
                        conn.Close();
                        MessageBox.Show("Tahsilat silinemedi.\n" + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                }
            }
            else
            {
                MessageBox.Show("Üzgünüm.. tahsilat silmek için yetkiniz yok.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Passes the document identity to the signature form through static fields, set before the
        /// modal dialog opens.
        /// </summary>
        private void btnImza_Click(object sender, EventArgs e)
        {
            frmImza.musteriKodu = musteriKodu;
            frmImza.normalIade = normalIade;
            frmImza.evrakTipi = evrakTipi;
            frmImza.evrakSeri = evrakSeri;
            frmImza.evrakSira = evrakSira;
            frmImza.formAdi = "frmEvrakIncele";
            new frmImza().ShowDialog();
        }

        /// <summary>
        /// Sets the same values as btnImza_Click and opens the same form.
        /// </summary>
        private void btnImzaDat_Click(object sender, EventArgs e)
        {
            frmImza.musteriKodu = musteriKodu;
            frmImza.normalIade = normalIade;
            frmImza.evrakTipi = evrakTipi;
            frmImza.evrakSeri = evrakSeri;
            frmImza.evrakSira = evrakSira;
            frmImza.formAdi = "frmEvrakIncele";
            new frmImza().ShowDialog();
        }

        private void btnKapat_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void rb80KolonTahsilat_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Test print on a Bluebird printer: one sample line printed eight times, each with a
        /// different value as the second PrintText argument.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Bluebird.Printer.Printer printer = new Bluebird.Printer.Printer();
            // The short sleep after Open runs before any setting is sent.
            printer.Open(0);
            System.Threading.Thread.Sleep(100);
            uint density = 0;
            uint HF = 0;
            uint WF = 0;
            uint spacing = 0;
            density = (uint)3;
            HF = 2;
            WF = 2;
            // The spacing of 24 set here is replaced by 5 before any text is printed.
            spacing = (uint)24;
            printer.SetDensity(density);
            // HF and WF are both 2 and go to RegisterFontFromSet as a pair.
            printer.RegisterFontFromSet(HF, WF);
            printer.SetLineSpacing(spacing);
            string msg1 = "Bu Bi Denemedir.\r\n";
            printer.SetLineSpacing(5);
            printer.PrintText(msg1, 0u);
            printer.PrintText(msg1, 2u);
            printer.PrintText(msg1, 4u);
            printer.PrintText(msg1, 33u);
            printer.PrintText(msg1, 8u);
            printer.PrintText(msg1, 16u);
            printer.PrintText(msg1, 24u);
            printer.PrintText(msg1, 60u);
            // Polls once a second while WaitUntilPrintEnd returns 3, then closes the printer.
            while (printer.WaitUntilPrintEnd() == 3u)
            {
                System.Threading.Thread.Sleep(1000);
            }
            printer.Close();
        }
    }
}
