/*
 * Handles the closing stage of a document on the product-entry form. It applies document-level
 * discounts, deletes or clears a document, and sends a saved document onward through clsIslemler.
 * It also switches the shared connection target, opens helper dialogs, applies permissions and
 * loads printer ports and print templates. The handlers share the form's document key (evrakSeri,
 * evrakSira, evrakTipi, alisSatisTipi, normalIade) and the table names tabloMaster/tabloDetay. The
 * flags evrakKaydedildiMi and evrakSistemeAktarildimi decide which actions are allowed: a document
 * can be sent only after it is saved, and only once. Templates must be listed before one is
 * loaded, because loading reads the combo box text that listing sets.
 */
using A_CFtp;
using BluetoothLibNet;
using Bluebird.Camera;
using Bluebird.Printer;
using Disable;
using TorbeLix;
using Pidion.DCC.WM;
using Pidion.DCC.WM.Barcode.Decoders;
using Pidion.DSCamera;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.IO.Ports;
using System.Windows.Forms;

namespace TorbeLix
{
  public partial class frmUrunEkle : Form
  {
    /// <summary>
    /// Recomputes the document-level discounts and the totals that follow from them. First it
    /// builds a balance figure, num10. For payment types other than NAKIT and KREDIKARTI, num10 is
    /// riskSiniri plus the current grand total plus bakiye; for those two types it is riskSiniri
    /// plus bakiye. Example: NAKIT, riskSiniri 100, bakiye -150 gives num10 = -50. That fails the
    /// &gt; -20 test below, so no representative rate is added.
    /// </summary>
    private void btnEvrakIskontoHesapla_Click_1(object sender, EventArgs e)
    {
      float num10 = !(EvrakBilgileri.odemeTipi == "NAKIT") && !(EvrakBilgileri.odemeTipi == "KREDIKARTI") ? EvrakBilgileri.riskSiniri + ((float.Parse(this.txtGenelToplam.Text) + EvrakBilgileri.bakiye)) : EvrakBilgileri.riskSiniri + EvrakBilgileri.bakiye;
      // Each payment type is checked against its own limit: NAKIT uses iskontoBakiyeLimiti,
      // KREDIKARTI uses iskontoBakiyeLimiti2 and ALVER uses iskontoBakiyeLimiti3. The
      // representative rate is added only when num10 lies in (-20, limit].
      if ((double) PlasiyerBilgileri.iskontoBakiyeLimiti >= (double) num10 && (double) num10 > -20.0 && EvrakBilgileri.odemeTipi == "NAKIT")
      {
        // Once the flag is set, later presses skip this block, so repeated clicks do not append
        // the representative rate again.
        if (!this.plasiyerIskontosuUygulandimi)
        {
          this.plasiyerIskontosuUygulandimi = true;
          double num22 = (double) float.Parse(this.txtPlsIsk1.Text);
          // The rate in txtPlsIsk1 goes into the first slot, in the order 1, 2, 3, that reads
          // zero. Example: slot 1 = 5 and slot 2 = 0 puts the rate in slot 2, and slot 3 is left
          // untouched.
          if ((double) _float.Parse(this.txtGenelIskontoYuzde1.Text) == 0.0)
          {
            this.txtGenelIskontoYuzde1.Text = this.txtPlsIsk1.Text;
          }
          else if ((double) _float.Parse(this.txtGenelIskontoYuzde1.Text) > 0.0 && (double) _float.Parse(this.txtGenelIskontoYuzde2.Text) == 0.0)
          {
            this.txtGenelIskontoYuzde2.Text = this.txtPlsIsk1.Text;
          }
          else if ((double) _float.Parse(this.txtGenelIskontoYuzde1.Text) > 0.0 && (double) _float.Parse(this.txtGenelIskontoYuzde2.Text) > 0.0 && (double) _float.Parse(this.txtGenelIskontoYuzde3.Text) == 0.0)
          {
            this.txtGenelIskontoYuzde3.Text = this.txtPlsIsk1.Text;
          }
          else
          {
            // When all three slots are already filled, the representative rate is added to slot 3.
            double num23 = (double) _float.Parse(this.txtGenelIskontoYuzde3.Text) + num22;
            this.txtGenelIskontoYuzde3.Text = ((float) num23).ToString();
          }
        }
      }
      else if ((double) PlasiyerBilgileri.iskontoBakiyeLimiti2 >= (double) num10 && (double) num10 > -20.0 && EvrakBilgileri.odemeTipi == "KREDIKARTI")
      {
        // Same slot-filling logic as the NAKIT branch, gated by iskontoBakiyeLimiti2.
        if (!this.plasiyerIskontosuUygulandimi)
        {
          this.plasiyerIskontosuUygulandimi = true;
          double num22 = (double) float.Parse(this.txtPlsIsk1.Text);
          if ((double) _float.Parse(this.txtGenelIskontoYuzde1.Text) == 0.0)
          {
            this.txtGenelIskontoYuzde1.Text = this.txtPlsIsk1.Text;
          }
          else if ((double) _float.Parse(this.txtGenelIskontoYuzde1.Text) > 0.0 && (double) _float.Parse(this.txtGenelIskontoYuzde2.Text) == 0.0)
          {
            this.txtGenelIskontoYuzde2.Text = this.txtPlsIsk1.Text;
          }
          else if ((double) _float.Parse(this.txtGenelIskontoYuzde1.Text) > 0.0 && (double) _float.Parse(this.txtGenelIskontoYuzde2.Text) > 0.0 && (double) _float.Parse(this.txtGenelIskontoYuzde3.Text) == 0.0)
          {
            this.txtGenelIskontoYuzde3.Text = this.txtPlsIsk1.Text;
          }
          else
          {
            double num23 = (double) _float.Parse(this.txtGenelIskontoYuzde3.Text) + num22;
            this.txtGenelIskontoYuzde3.Text = ((float) num23).ToString();
          }
        }
      }
      else if ((double) PlasiyerBilgileri.iskontoBakiyeLimiti3 >= (double) num10 && (double) num10 > -20.0 && EvrakBilgileri.odemeTipi == "ALVER" && !this.plasiyerIskontosuUygulandimi)
      {
        // Here the applied flag is part of the branch condition itself. If the flag is already
        // set, the whole branch is skipped and the discount calculation below still runs.
        this.plasiyerIskontosuUygulandimi = true;
        double num22 = (double) float.Parse(this.txtPlsIsk1.Text);
        if ((double) _float.Parse(this.txtGenelIskontoYuzde1.Text) == 0.0)
        {
          this.txtGenelIskontoYuzde1.Text = this.txtPlsIsk1.Text;
        }
        else if ((double) _float.Parse(this.txtGenelIskontoYuzde1.Text) > 0.0 && (double) _float.Parse(this.txtGenelIskontoYuzde2.Text) == 0.0)
        {
          this.txtGenelIskontoYuzde2.Text = this.txtPlsIsk1.Text;
        }
        else if ((double) _float.Parse(this.txtGenelIskontoYuzde1.Text) > 0.0 && (double) _float.Parse(this.txtGenelIskontoYuzde2.Text) > 0.0 && (double) _float.Parse(this.txtGenelIskontoYuzde3.Text) == 0.0)
        {
          this.txtGenelIskontoYuzde3.Text = this.txtPlsIsk1.Text;
        }
        else
        {
          double num23 = (double) _float.Parse(this.txtGenelIskontoYuzde3.Text) + num22;
          this.txtGenelIskontoYuzde3.Text = ((float) num23).ToString();
        }
      }
      // Percent text is turned into fractions, e.g. "10" becomes 0.10, before any cap or
      // calculation uses it.
      float num11 = _float.Parse(this.txtGenelIskontoYuzde1.Text) / 100f;
      float num12 = _float.Parse(this.txtGenelIskontoYuzde2.Text) / 100f;
      float num13 = _float.Parse(this.txtGenelIskontoYuzde3.Text) / 100f;
      // When evrakAltiIskontoLimiti is on, each fraction is capped at its own limit and the text
      // box is rewritten to show the cap. Example: limit 10 and an entered 15 gives 0.10, and the
      // box then shows 10.
      if (PlasiyerBilgileri.evrakAltiIskontoLimiti)
      {
        if ((double) PlasiyerBilgileri.evrakAltiIsk1Limiti / 100.0 < (double) num11)
        {
          num11 = PlasiyerBilgileri.evrakAltiIsk1Limiti / 100f;
          this.txtGenelIskontoYuzde1.Text = PlasiyerBilgileri.evrakAltiIsk1Limiti.ToString();
        }
        if ((double) PlasiyerBilgileri.evrakAltiIsk2Limiti / 100.0 < (double) num12)
        {
          num12 = PlasiyerBilgileri.evrakAltiIsk2Limiti / 100f;
          this.txtGenelIskontoYuzde2.Text = PlasiyerBilgileri.evrakAltiIsk2Limiti.ToString();
        }
        if ((double) PlasiyerBilgileri.evrakAltiIsk3Limiti / 100.0 < (double) num13)
        {
          num13 = PlasiyerBilgileri.evrakAltiIsk3Limiti / 100f;
          this.txtGenelIskontoYuzde3.Text = PlasiyerBilgileri.evrakAltiIsk3Limiti.ToString();
        }
      }
      // The three discounts cascade, each applied to what is left after the previous one. Example:
      // subtotal 1000 with 10%, 5% and 2% gives 100, then 45 of 900, then 17.1 of 855. The net is
      // 837.9 and the total discount 162.1.
      float num14 = _float.Parse(this.txtGeciciAraToplam.Text);
      float num15 = num14 * num11;
      float num16 = num14 - num15;
      float num17 = num16 * num12;
      float num18 = num16 - num17;
      float num19 = num18 * num13;
      float num20 = num18 - num19;
      this.txtGenelIskonto1.Text = _String.Format("{0:0.0000}", num15);
      this.txtGenelIskonto2.Text = _String.Format("{0:0.0000}", num17);
      this.txtGenelIskonto3.Text = _String.Format("{0:0.0000}", num19);
      // The working subtotal keeps its base (only reformatted), so the next press starts again
      // from the same amount instead of from the subtotal without its exclusions.
      this.txtGeciciAraToplam.Text = _String.Format("{0:0.0000}", _float.Parse(this.txtGeciciAraToplam.Text));
      // The same summed discount is written to both the document-discount total and the
      // order-discount total boxes.
      this.txtGenelIskontoToplam.Text = _String.Format("{0:0.0000}", ((double) num15 + (double) num17 + (double) num19));
      this.txtSiparisAltiiskontoToplam.Text = _String.Format("{0:0.0000}", ((double) num15 + (double) num17 + (double) num19));
      // num21 is the ratio of the discounted net to the line-discounted subtotal. VAT and grand
      // total are scaled by this same ratio rather than recomputed per line. Example: 837.9 / 1000
      // = 0.8379, so a VAT of 180 becomes 150.822.
      float num21 = num20 / _float.Parse(this.txtIskontoluAraToplam.Text);
      this.txtEvrakIskontoluAraToplam.Text = _String.Format("{0:0.0000}", num20);
      this.txtEvrakIskontoluKdvToplam.Text = _String.Format("{0:0.0000}", (float) ((double) _float.Parse(this.txtIskontoluKdvToplam.Text) * (double) num21));
      this.txtEvrakIskontoluGenelToplam.Text = _String.Format("{0:0.0000}", (float) ((double) _float.Parse(this.txtIskontoluGenelToplam.Text) * (double) num21));
      // The visible totals receive the same values as the Evrak* boxes. txtGenelToplam is read
      // again on the next press when num10 is built for non-cash payment types.
      this.txtAraToplam.Text = _String.Format("{0:0.0000}", num20);
      this.txtKdvToplam.Text = _String.Format("{0:0.0000}", (float) ((double) _float.Parse(this.txtIskontoluKdvToplam.Text) * (double) num21));
      this.txtGenelToplam.Text = _String.Format("{0:0.0000}", (float) ((double) _float.Parse(this.txtIskontoluGenelToplam.Text) * (double) num21));
    }

    /// <summary>
    /// Works in two modes. A saved document is deleted from the company database, but only if the
    /// user has the satisIptal permission and confirms. An unsaved document only has its basket
    /// table emptied.
    /// </summary>
    private void btnEvrakSil_Click_1(object sender, EventArgs e)
    {
      if (this.evrakKaydedildiMi)
      {
        if (PlasiyerBilgileri.satisIptal)
        {
          if (MessageBox.Show("Evrağı silmek istediğinizden eminmisiniz ?\nKaydedilmiş evrak tamamen silinecektir.", "Soru", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
          {
            SqlCeConnection sqlCeConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
              ((DbConnection) sqlCeConnection).Open();
              double num;
              // Detail rows are selected by the full document key. Each row is then deleted by ID
              // through sirketSqlCalistir, which opens its own connection while this reader is
              // still open.
              using (SqlCeCommand sqlCeCommand = new SqlCeCommand("SELECT * FROM " + this.tabloDetay + " WHERE EVRAKSERI=@evrakSeri AND EVRAKSIRA=@evrakSira AND TIPI=@tipi AND EVRAKTIPI=@evrakTipi AND NORMALIADE=@normalIade", sqlCeConnection))
              {
                sqlCeCommand.Parameters.AddWithValue("@evrakSeri", this.evrakSeri ?? "");
                sqlCeCommand.Parameters.AddWithValue("@evrakSira", this.evrakSira ?? "");
                sqlCeCommand.Parameters.AddWithValue("@tipi", this.alisSatisTipi ?? "");
                sqlCeCommand.Parameters.AddWithValue("@evrakTipi", this.evrakTipi ?? "");
                sqlCeCommand.Parameters.AddWithValue("@normalIade", this.normalIade ?? "");
                using (SqlCeDataReader sqlCeDataReader = sqlCeCommand.ExecuteReader())
                {
                  while (sqlCeDataReader.Read())
                  {
                    this.sirketSqlCalistir("DELETE FROM " + this.tabloDetay + " WHERE ID=@p0", sqlCeDataReader["ID"]);
                    // Vehicle stock is adjusted only for FATURA and IRSALIYE rows; SIPARIS rows
                    // are deleted without any stock change.
                    if (this.evrakTipi == "FATURA" || this.evrakTipi == "IRSALIYE")
                    {
                      // When a master record exists, the row quantity is reversed: it is added
                      // back for SATIS and subtracted otherwise. Example: stock 20 with MIKTAR 5
                      // on a SATIS document gives 25. Without a master record, the current stock
                      // is passed on unchanged.
                      if (TorbeLix.clsEvrakTek.evrakMasterVarmi(this.evrakSeri, this.evrakSira, this.musteriKodu, this.evrakTipi, this.alisSatisTipi, this.tabloMaster, this.tabloDetay))
                        num = this.alisSatisTipi == "SATIS" ? TorbeLix.clsEvraklar.aracStokMiktari(sqlCeDataReader["STOKKODU"].ToString(), sqlCeDataReader["DEPOKODU"].ToString()) + double.Parse(sqlCeDataReader["MIKTAR"].ToString()) : TorbeLix.clsEvraklar.aracStokMiktari(sqlCeDataReader["STOKKODU"].ToString(), sqlCeDataReader["DEPOKODU"].ToString()) - double.Parse(sqlCeDataReader["MIKTAR"].ToString());
                      else
                        num = TorbeLix.clsEvraklar.aracStokMiktari(sqlCeDataReader["STOKKODU"].ToString(), sqlCeDataReader["DEPOKODU"].ToString());
                      // The recalculated stock, the row's BIREBIR value and its quantity go to
                      // aracStokgundanDusYadaEkle together with the document's type flags.
                      TorbeLix.clsEvrakTek.aracStokgundanDusYadaEkle(sqlCeDataReader["STOKKODU"].ToString(), num, sqlCeDataReader["DEPOKODU"].ToString(), sqlCeDataReader["BIREBIR"].ToString(), this.normalIade, this.alisSatisTipi, double.Parse(sqlCeDataReader["MIKTAR"].ToString()), double.Parse(sqlCeDataReader["MIKTAR"].ToString()), true, double.Parse(sqlCeDataReader["MIKTAR"].ToString()), this.evrakTipi);
                    }
                  }
                }
              }
              ((DbConnection) sqlCeConnection).Close();
              // Related rows removed depend on the type. FATURA removes its own account movements,
              // the linked TAHSILAT movements, and both IRSALIYEMASTER and FATURAMASTER rows.
              // IRSALIYE and SIPARIS remove their own master plus the linked TAHSILAT movements.
              if (this.evrakTipi == "FATURA")
              {
                this.sirketSqlCalistir("DELETE FROM CARIHAREKETLER WHERE EVRAKSERI=@p0 AND EVRAKSIRANO=@p1 AND NORMALIADE=@p2 AND EVRAKTIPI=@p3", this.evrakSeri, this.evrakSira, this.normalIade, this.evrakTipi);
                this.sirketSqlCalistir("DELETE FROM CARIHAREKETLER WHERE EVRAKSERI=@p0 AND EVRAKSIRANO=@p1 AND NORMALIADE=@p2 AND EVRAKTIPI='TAHSILAT'", this.evrakSeri, this.evrakSira, this.normalIade);
                this.sirketSqlCalistir("DELETE FROM IRSALIYEMASTER WHERE EVRAKSERI=@p0 AND EVRAKSIRA=@p1 AND NORMALIADE=@p2 AND TIPI=@p3 AND EVRAKTIPI=@p4", this.evrakSeri, this.evrakSira, this.normalIade, this.alisSatisTipi, this.evrakTipi);
                this.sirketSqlCalistir("DELETE FROM FATURAMASTER WHERE EVRAKSERI=@p0 AND EVRAKSIRA=@p1 AND NORMALIADE=@p2 AND TIPI=@p3 AND EVRAKTIPI=@p4", this.evrakSeri, this.evrakSira, this.normalIade, this.alisSatisTipi, this.evrakTipi);
              }
              else if (this.evrakTipi == "IRSALIYE")
              {
                this.sirketSqlCalistir("DELETE FROM IRSALIYEMASTER WHERE EVRAKSERI=@p0 AND EVRAKSIRA=@p1 AND NORMALIADE=@p2 AND TIPI=@p3 AND EVRAKTIPI=@p4", this.evrakSeri, this.evrakSira, this.normalIade, this.alisSatisTipi, this.evrakTipi);
                this.sirketSqlCalistir("DELETE FROM CARIHAREKETLER WHERE EVRAKSERI=@p0 AND EVRAKSIRANO=@p1 AND NORMALIADE=@p2 AND EVRAKTIPI='TAHSILAT'", this.evrakSeri, this.evrakSira, this.normalIade);
              }
              else if (this.evrakTipi == "SIPARIS")
              {
                this.sirketSqlCalistir("DELETE FROM SIPARISMASTER WHERE EVRAKSERI=@p0 AND EVRAKSIRA=@p1 AND NORMALIADE=@p2 AND TIPI=@p3 AND EVRAKTIPI=@p4", this.evrakSeri, this.evrakSira, this.normalIade, this.alisSatisTipi, this.evrakTipi);
                this.sirketSqlCalistir("DELETE FROM CARIHAREKETLER WHERE EVRAKSERI=@p0 AND EVRAKSIRANO=@p1 AND NORMALIADE=@p2 AND EVRAKTIPI='TAHSILAT'", this.evrakSeri, this.evrakSira, this.normalIade);
              }
              // The form closes only when every step succeeds. On any exception the user is told,
              // and the form stays open with whatever deletions had already run.
              this.Close();
            }
            catch
            {
              ((DbConnection) sqlCeConnection).Close();
              MessageBox.Show("Evrak silinirken hata oluştu.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
          }
        }
        else
          MessageBox.Show("Üzgünüm.. evrak silmek için yetkiniz yok.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
      }
      else if (MessageBox.Show("Evrak temizlensin mi ?", "Soru", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
      {
        ((DataSet) this.ds).Tables["STOKHAR"].Clear();
        // The grid is rebound to the emptied table, and siparisToplamlariHesapla is then called so
        // the totals are recalculated from no rows.
        this.dgSepet.DataSource = ((DataSet) this.ds).Tables["STOKHAR"];
        this.siparisToplamlariHesapla();
      }
    }

    private void sirketSqlCalistir(string sql, params object[] degerler)
    {
      using (SqlCeConnection baglanti = new SqlCeConnection(frmGiris.ceConnStringSirket))
      {
        ((DbConnection) baglanti).Open();
        using (SqlCeCommand komut = new SqlCeCommand(sql, baglanti))
        {
          for (int i = 0; i < degerler.Length; ++i)
            komut.Parameters.AddWithValue("@p" + i.ToString(), degerler[i] ?? "");
          komut.ExecuteNonQuery();
        }
      }
    }

    /// <summary>
    /// Sends a saved, not yet sent document when a connection is available, and otherwise returns
    /// without doing anything. Details are sent before masters, and a FATURA also sends its
    /// IRSALIYEMASTER rows. Signatures, GPS data, series, visits and account movements follow.
    /// Controls are disabled while it runs.
    /// </summary>
    private void btnEvrakGonder_Click_1(object sender, EventArgs e)
    {
      clsIslemler clsIslemler = new clsIslemler();
      if (!clsIslemler.baglantiVarmi(this.chkBaglantiDurumu.Checked) || this.evrakSistemeAktarildimi || !this.evrakKaydedildiMi)
        return;
      Cursor.Current = Cursors.WaitCursor;
      this.panel4.Enabled = false;
      this.btnEvrakKapat.Enabled = false;
      clsIslemler.evrakDetayAktarHepsi(this.tabloDetay, false);
      clsIslemler.evrakMasterAktarHepsi(this.tabloMaster, this.evrakTipi, false);
      if (this.evrakTipi == "FATURA")
        clsIslemler.evrakMasterAktarHepsi("IRSALIYEMASTER", this.evrakTipi, false);
      clsIslemler.imzalariFtpIleGonder(this.tabloMaster, this.chkBaglantiDurumu.Checked);
      clsIslemler.gpsGonder();
      clsIslemler.evrakSerileriGuncelle();
      clsIslemler.ziyaterAktarHepsi();
      clsIslemler.ziyaret2AktarHepsi();
      clsIslemler.cariHareketAktarHepsi(false);
      // Once every call has returned, the document is marked as sent. Save and delete are disabled
      // and printing is enabled, so the early return above blocks a second send.
      this.evrakSistemeAktarildimi = true;
      this.btnEvrakKaydet.Enabled = false;
      this.btnEvrakYazdir.Enabled = true;
      this.btnEvrakSil.Enabled = false;
      Cursor.Current = Cursors.Default;
      this.btnEvrakKapat.Enabled = true;
      this.panel4.Visible = false;
    }

    /// <summary>
    /// Sets static fields on frmGiris that other code reads. Checked selects the remote database
    /// and the external web-service URL; unchecked selects the local pair.
    /// </summary>
    private void chkBaglantiDurumu_CheckStateChanged_1(object sender, EventArgs e)
    {
      if (this.chkBaglantiDurumu.Checked)
      {
        frmGiris.kullanilacakCesa = frmGiris.uzakCesa;
        frmGiris.kullanilacalWS = frmGiris.WebServisUrlDis;
      }
      else
      {
        frmGiris.kullanilacakCesa = frmGiris.localCesa;
        frmGiris.kullanilacalWS = frmGiris.WebServisUrlIc;
      }
    }

    /// <summary>
    /// Closes without asking when the grid has no visible rows or the document is saved. Otherwise
    /// it asks first, because the unsaved items are lost on close.
    /// </summary>
    private void btnEvrakKapat_Click_1(object sender, EventArgs e)
    {
      if (this.dgSepet.VisibleRowCount <= 0 || this.evrakKaydedildiMi)
      {
        this.Close();
      }
      else
      {
        if (MessageBox.Show("Evrağın içerisine ürün eklediniz. Eğer kapatırsanız ürünler silinecek.\nOnaylıyormusunuz ?", "Soru", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
          return;
        this.Close();
      }
    }

    /// <summary>
    /// The signature dialog gets the document key and a fixed form name through its static fields,
    /// which must be set before it is constructed and shown modally.
    /// </summary>
    private void btnImza_Click_1(object sender, EventArgs e)
    {
      frmImza.musteriKodu = this.musteriKodu;
      frmImza.normalIade = this.normalIade;
      frmImza.evrakTipi = this.evrakTipi;
      frmImza.evrakSeri = this.evrakSeri;
      frmImza.evrakSira = this.evrakSira;
      frmImza.formAdi = "frmSiparisYeni";
      new frmImza().ShowDialog();
    }

    /// <summary>
    /// Opens the collection dialog as a TAHSILAT of type ALIS for this form's customer.
    /// </summary>
    private void btnTahsilatAl_Click_1(object sender, EventArgs e)
    {
      frmTahsilat.evrakTipi = "TAHSILAT";
      frmTahsilat.tipi = "ALIS";
      frmTahsilat.musteriKodu = this.musteriKodu;
      new frmTahsilat().ShowDialog();
    }

    private void btnEkstre_Click_1(object sender, EventArgs e)
    {
      frmMusteriDetay.musteriKodu = this.musteriKodu;
      new frmMusteriDetay().ShowDialog();
    }

    private void cmbSablon_SelectedIndexChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Maps permissions onto the input fields. Price is editable only with fiyataMudahale, while
    /// every line, document and representative discount box depends on iskontoyaMudahale. seriOkuma
    /// pre-checks both reading boxes, and without ikinciBirim the second-unit controls are hidden.
    /// </summary>
    private void yetkileriYukle()
    {
      this.txtFiyat.ReadOnly = !PlasiyerBilgileri.fiyataMudahale;
      this.txtIskonto1.ReadOnly = !PlasiyerBilgileri.iskontoyaMudahale;
      this.txtIskonto2.ReadOnly = !PlasiyerBilgileri.iskontoyaMudahale;
      this.txtIskonto3.ReadOnly = !PlasiyerBilgileri.iskontoyaMudahale;
      this.txtIskonto4.ReadOnly = !PlasiyerBilgileri.iskontoyaMudahale;
      this.txtIskonto5.ReadOnly = !PlasiyerBilgileri.iskontoyaMudahale;
      this.txtGenelIskontoYuzde1.ReadOnly = !PlasiyerBilgileri.iskontoyaMudahale;
      this.txtGenelIskontoYuzde2.ReadOnly = !PlasiyerBilgileri.iskontoyaMudahale;
      this.txtGenelIskontoYuzde3.ReadOnly = !PlasiyerBilgileri.iskontoyaMudahale;
      this.txtPlsIsk1.ReadOnly = !PlasiyerBilgileri.iskontoyaMudahale;
      this.txtPlsIsk2.ReadOnly = !PlasiyerBilgileri.iskontoyaMudahale;
      this.txtPlsIsk3.ReadOnly = !PlasiyerBilgileri.iskontoyaMudahale;
      if (PlasiyerBilgileri.seriOkuma)
      {
        this.cbSeriOkuma.Checked = true;
        this.cbKoliAdet.Checked = true;
      }
      if (PlasiyerBilgileri.ikinciBirim)
        return;
      this.cbKoliAdet.Visible = false;
      this.txtMiktar2.Visible = false;
      this.lblKoliAdet.Visible = false;
    }

    /// <summary>
    /// Sums the ALACAK amounts of TAHSILAT movements with HAREKETTURU 'A' and GELENMI other than
    /// 'E' that are linked to this document's series and number. Example: rows of 50 and 30.5
    /// return 80.5. On any error, including a parse failure, it returns 0, because num1 is assigned
    /// only after the loop finishes.
    /// </summary>
    private float yapilanTahsilatToplami()
    {
      float num1 = 0.0f;
      SqlCeConnection sqlCeConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);
      try
      {
        ((DbConnection) sqlCeConnection).Open();
        SqlCeCommand sqlCeCommand = new SqlCeCommand("SELECT CH.MUSTERIKODU, M.UNVAN, CH.ACIKLAMA,CH.ALACAK AS TOPLAM,CH.KAYITZAMANI,CH.BANKA,CH.SUBE,CH.CEKNO FROM CARIHAREKETLER CH, MUSTERI M WHERE CH.MUSTERIKODU=M.MUSTERIKODU AND CH.GELENMI<>'E' AND EVRAKTIPI='TAHSILAT' AND CH.HAREKETTURU='A' AND CH.FATURAEVRAKSERI=@evrakSeri AND CH.FATURAEVRAKSIRA=@evrakSira", sqlCeConnection);
        sqlCeCommand.Parameters.AddWithValue("@evrakSeri", this.evrakSeri ?? "");
        sqlCeCommand.Parameters.AddWithValue("@evrakSira", this.evrakSira ?? "");
        float num2 = 0.0f;
        SqlCeDataReader sqlCeDataReader = sqlCeCommand.ExecuteReader();
        while (sqlCeDataReader.Read())
          num2 += float.Parse(sqlCeDataReader["TOPLAM"].ToString());
        sqlCeDataReader.Close();
        ((DbConnection) sqlCeConnection).Close();
        num1 = num2;
      }
      catch
      {
        ((DbConnection) sqlCeConnection).Close();
      }
      return num1;
    }

        /// <summary>
        /// Port 1 is blueToothPort only for normal SATIS invoices and waybills, and blueToothPort2
        /// in every other case; port 2 is set to blueToothPort2 here. Templates are then listed
        /// before one is loaded, because sablonBilgisiYukle receives the text that sablonListele
        /// leaves in cmbSablon.
        /// </summary>
        private void yaziciBilgileriniYukle()
        {
            this.yaziciPort1 = frmGiris.blueToothPort;
            this.yaziciPort2 = frmGiris.blueToothPort2;
            if (PlasiyerBilgileri.faturaImza)
                this.btnImza.Visible = true;
            else
                this.btnImza.Visible = false;
            if (this.alisSatisTipi == "SATIS" && this.normalIade == "NORMAL")
            {
                if (this.evrakTipi == "FATURA" || this.evrakTipi == "IRSALIYE")
                    this.yaziciPort1 = frmGiris.blueToothPort;
                else
                    this.yaziciPort1 = frmGiris.blueToothPort2;
            }
            else
                this.yaziciPort1 = frmGiris.blueToothPort2;
            this.sablonListele(this.cmbSablon, this.tabloMaster, this.tabloDetay);
            this.sablonBilgisiYukle(this.cmbSablon.Text);
        }

    /// <summary>
    /// Fills the combo box with template names and selects the first one. The text is then replaced
    /// by the default that frmGiris holds for the document type. Items are added to the parameter,
    /// but the text is set on this.cmbSablon; the only caller here passes this.cmbSablon, so both
    /// refer to the same control.
    /// </summary>
    private void sablonListele(ComboBox cmbSablon_comboBox, string gelenTabloMaster, string gelenTabloDetay)
    {
      SqlCeConnection sqlCeConnection = new SqlCeConnection(frmGiris.ceConnStringNorvelia);
      try
      {
        ((DbConnection) sqlCeConnection).Open();
        // Templates are read from the separate ceConnStringNorvelia database and are matched on
        // both table names.
        SqlCeCommand sqlCeCommand = new SqlCeCommand("SELECT * FROM SABLONMASTER WHERE TABLOMASTERADI=@tabloMaster AND TABLOADI=@tabloDetay", sqlCeConnection);
        sqlCeCommand.Parameters.AddWithValue("@tabloMaster", gelenTabloMaster ?? "");
        sqlCeCommand.Parameters.AddWithValue("@tabloDetay", gelenTabloDetay ?? "");
        SqlCeDataReader sqlCeDataReader = sqlCeCommand.ExecuteReader();
        cmbSablon_comboBox.Items.Clear();
        while (sqlCeDataReader.Read())
          cmbSablon_comboBox.Items.Add(sqlCeDataReader["SABLONADI"].ToString());
        if (cmbSablon_comboBox.Items.Count > 0)
          cmbSablon_comboBox.SelectedIndex = 0;
        sqlCeDataReader.Close();
        ((DbConnection) sqlCeConnection).Close();
        if (this.evrakTipi == "FATURA")
          this.cmbSablon.Text = frmGiris.faturaSablon;
        else if (this.evrakTipi == "IRSALIYE")
          this.cmbSablon.Text = frmGiris.irsaliyeSablon;
        else if (this.evrakTipi == "SIPARIS")
          this.cmbSablon.Text = frmGiris.siparisSablon;
        else if (this.evrakTipi == "TAHSILAT")
          this.cmbSablon.Text = frmGiris.tahsilatSablon;
        // When resmiGayriResmi is "0" and templates exist, the first name containing "X" overrides
        // the default, and printer port 2 is set again. Any exception is swallowed, which can
        // leave the list partly filled.
        if (this.cmbSablon.Items.Count <= 0 || !(EvrakBilgileri.resmiGayriResmi == "0"))
          return;
        for (int index = 0; index < this.cmbSablon.Items.Count; ++index)
        {
          if (this.cmbSablon.Items[index].ToString().Contains("X"))
          {
            this.cmbSablon.SelectedIndex = index;
            this.yaziciPort2 = frmGiris.blueToothPort2;
            break;
          }
        }
      }
      catch
      {
        ((DbConnection) sqlCeConnection).Close();
      }
    }
  }
}
