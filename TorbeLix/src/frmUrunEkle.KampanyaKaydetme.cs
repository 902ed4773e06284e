/*
 * Adds campaign lines to the current document and writes stock-movement rows into the form's
 * DataSet. stokBazliKampanya asks kampanyaKontrol for a campaign on a stock line and lets the
 * salesperson confirm it when allowed. It then works out how many campaign units are still due,
 * prices them through fiyatBul and hands one row to evrakDetayKaydetDataTable_Kampanya for the
 * STOKHAR_KAMPANYA table. evrakDetayKaydetDataTable inserts, adds onto, updates or deletes STOKHAR
 * rows, and clears the one-to-one exchange inputs through temizleDegisim. Both writers share the
 * ds DataSet, the idNo counter and dataTableSatirID with the rest of the form.
 */
namespace TorbeLix
{
  using Microsoft.WindowsCE.Forms;
  using System;
  using System.Data;
  using System.Data.SqlServerCe;
  using System.Windows.Forms;

  public partial class frmUrunEkle : Form
  {
    /// <summary>
    /// Returns the unit price of a stock in a unit for the document's price-list type, net of VAT
    /// and multiplied by the form's parite value. It returns 0 in two cases. When no row matches,
    /// fiyat stays 0, and 0 times parite is 0. When any step throws, the catch sets it to 0; this
    /// includes a KDVDAHIL value that bool.Parse cannot read.
    /// </summary>
    private float fiyatBul(string stokKodu, string birimKodu, string musteriKodu)
    {
      string sqltxt = "";
      float fiyat = 0;
      // Set from the KDVDAHIL column; when true the list price includes VAT and is reduced below.
      bool KDVdahilMi = false;

      // The customer filter takes both the general rows, stored with MUSTERIKODU '0', and the rows
      // for the given customer. The values go in as parameters, so codes containing quotes need no
      // escaping here.
      sqltxt = "SELECT FIYAT, KDVDAHIL FROM STOK_FIYAT_LISTELERI WHERE STOKKODU=@stokKodu AND BIRIMLER=@birimKodu AND TIPI=@tipi AND (MUSTERIKODU='0' OR MUSTERIKODU=@musteriKodu) ORDER BY MUSTERIKODU DESC";

      SqlCeConnection ceMusteriSatisGenel;
      SqlCeDataReader ceDR;
      // A new connection is opened on each call, using the company database connection string held
      // by frmGiris.
      ceMusteriSatisGenel = new SqlCeConnection(frmGiris.ceConnStringSirket);

      try
      {
        ceMusteriSatisGenel.Open();
        SqlCeCommand ceKomut = new SqlCeCommand(sqltxt, ceMusteriSatisGenel);
        // Concatenating with "" turns a null argument into an empty string, so no parameter
        // carries a null value.
        ceKomut.Parameters.AddWithValue("@stokKodu", "" + stokKodu);
        ceKomut.Parameters.AddWithValue("@birimKodu", "" + birimKodu);
        ceKomut.Parameters.AddWithValue("@tipi", "" + EvrakBilgileri.fiyatListesiTipi);
        ceKomut.Parameters.AddWithValue("@musteriKodu", "" + musteriKodu);
        ceDR = ceKomut.ExecuteReader();
        // Only the first matching row is used: the customer-specific price comes before the
        // general ('0') one.
        if (ceDR.Read())
        {
          // A DBNull FIYAT gives an empty string here, so the parse throws and the catch turns the
          // result into a price of 0.
          fiyat = float.Parse(ceDR["FIYAT"].ToString());
          KDVdahilMi = bool.Parse(ceDR["KDVDAHIL"].ToString());
        }
        ceDR.Close();
        // The reader and connection are closed before the VAT adjustment, which needs only the two
        // values already read.
        ceMusteriSatisGenel.Close();

        // Net price = gross / (1 + rate / 100) × parite, with the rate taken from
        // stokBilgileri[10] rather than looked up for stokKodu. Example: gross 118, rate 18,
        // parite 1 gives 118 / 1.18 = 100.
        if (KDVdahilMi)
          fiyat = (fiyat / (1 + (float.Parse(stokBilgileri[10]) / 100))) * parite;
        else
          fiyat = fiyat * parite;
      }
      catch
      {
        // Any failure, from opening the connection to the arithmetic, ends here: the connection is
        // closed and the price is reported as 0, so a caller sees the same result as for a missing
        // price.
        ceMusteriSatisGenel.Close();
        fiyat = 0;
      }
      return fiyat;
    }

    /// <summary>
    /// Checks whether the stock line siraNo triggers a campaign and, if the campaign is applied,
    /// adds the campaign row that is still due. The miktar argument is only passed to
    /// kampanyaKontrol; the due quantity is later computed from stoktanKactaneAlmis instead.
    /// </summary>
    private void stokBazliKampanya(string stokKodu, string birimKodu, double miktar, string siraNo)
    {
      // The document's series, number, buy/sell type, document type and normal/return flag are
      // passed with the stock and quantity; a result of 0 is treated as no campaign and the method
      // ends.
      int kampanyaNo = kampanyaKontrol(stokKodu, miktar, EvrakBilgileri.evrakSeri, EvrakBilgileri.evrakSira, EvrakBilgileri.alisSatisTipi, EvrakBilgileri.evrakTipi, EvrakBilgileri.normalIade);
      if (kampanyaNo != 0)
      {
        string mesaj = kampanyaAdiBul(kampanyaNo);
        bool kampanyayiUygula = false;
        // When kampanyayaMudahale is set, the salesperson decides with a Yes/No box. Otherwise the
        // campaign is applied automatically and its name is only shown.
        if (PlasiyerBilgileri.kampanyayaMudahale)
        {
          if (MessageBox.Show(mesaj + "\nUygulansın mı ?", "Soru", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
          {
            kampanyayiUygula = true;
          }
        }
        else
        {
          kampanyayiUygula = true;
          MessageBox.Show(mesaj, "Kampanya Bilgisi", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
        }
        if (kampanyayiUygula)
        {
          int sonSatirID = 0;
          string anaParaBirimi = EvrakBilgileri.anaDovizTipi;
          string[] kampanyaBilgileri = kampanyaBilgileriniYukle(kampanyaNo);
          // ALIS documents record the campaign row as GIRIS; every other type is recorded as
          // CIKIS.
          string girisMi = EvrakBilgileri.alisSatisTipi == "ALIS" ? "GIRIS" : "CIKIS";
          string musteriKodu;
          // If reading sevkMusteriKodu throws, the document's main customer code is used instead;
          // the chosen code is stored as SEVKMUSTERIKODU on the campaign row.
          try
          {
            musteriKodu = EvrakBilgileri.sevkMusteriKodu;
          }
          catch
          {
            musteriKodu = EvrakBilgileri.musteriKodu;
          }

          float fiyat = 0;
          float iskonto1Tutar = 0;
          float virgulsizFiyat = 0;
          float birimFiyat = 0;
          float aktarilacakFiyat = 0;
          float aktarilacakBirimFiyat = 0;
          float dovizKuru = 0;
          float iadeFiyat = 0;
          float kdvOrani = 0;
          float aractakiKdv = 0;
          float aractakiAratoplam = 0;
          float aractakiGenelToplam = 0;
          float aractakiVirgulsizAratoplam = 0;
          float aractakiVirgulsizKdvTutar = 0;
          float aractakiVirgulsizGenelToplam = 0;
          float kampanyaMiktari = 0;
          string kdvOranText;
          // kampanyaBilgileri is indexed as follows below. [1] divides the quantity into whole
          // steps and [5] is the quantity given per step. [4] and [6] are the stock and unit
          // written on the campaign row, and [7] is its discount percent. [0], [1] and [2] go into
          // the description. An empty [4] makes the campaign use the triggering stock and unit, so
          // [0], [2], [4] and [6] are filled from the line.
          if (kampanyaBilgileri[4] != "")
          {
            kdvOranText = clsStok.stokKartindanBul(kampanyaBilgileri[4], "SATISKDV");
            // An empty VAT field on the stock card is treated as 0% so the parse does not throw.
            // The else branch does the same.
            kdvOrani = float.Parse(kdvOranText == "" ? "0" : kdvOranText);
          }
          else
          {
            kampanyaBilgileri[0] = stokKodu;
            kampanyaBilgileri[2] = birimKodu;
            kampanyaBilgileri[4] = stokKodu;
            kampanyaBilgileri[6] = birimKodu;
            kdvOranText = clsStok.stokKartindanBul(kampanyaBilgileri[4], "SATISKDV");
            kdvOrani = float.Parse(kdvOranText == "" ? "0" : kdvOranText);
          }

          // The quantity returned by stoktanKactaneAlmis for stokKodu replaces the miktar
          // argument. stoktanKactaneAlmisKampanyadan gives the campaign quantity already counted
          // for stock [4] under uygulamaKampanyaKodu, which is subtracted below so only the
          // remainder is added.
          float aracteMiktarhangisi = stoktanKactaneAlmis(stokKodu);
          float aracteakiKampanyaliMiktar = stoktanKactaneAlmisKampanyadan(kampanyaBilgileri[4], uygulamaKampanyaKodu);
          miktar = aracteMiktarhangisi;
          // Whole campaign steps: the ratio of quantity to [1] goes through clsFormat.sayiCevir
          // with 3 and is then floored. Example: miktar 25 and [1] = 10 give 2.5, so 2 steps. With
          // [5] = 3 that is 6 units, and if 4 were already counted, kampanyaMiktari becomes 2.
          double alinacakMiktar = Math.Floor(Convert.ToDouble((clsFormat.sayiCevir(float.Parse(miktar.ToString()) / float.Parse(kampanyaBilgileri[1]), 3)).ToString()));
          kampanyaMiktari = (float.Parse(alinacakMiktar.ToString()) * float.Parse(kampanyaBilgileri[5]));
          kampanyaMiktari = kampanyaMiktari - aracteakiKampanyaliMiktar;

          // The price comes from fiyatBul for stock [4] in unit [6], always with the main customer
          // code, not the musteriKodu chosen above. fiyat, birimFiyat, the two transfer prices and
          // iadeFiyat all start from this one value, so a lookup that returns 0 makes every total
          // below 0.
          fiyat = fiyatBul(kampanyaBilgileri[4], kampanyaBilgileri[6], EvrakBilgileri.musteriKodu);
          birimFiyat = fiyat;
          aktarilacakFiyat = fiyat;
          aktarilacakBirimFiyat = fiyat;
          iadeFiyat = fiyat;
          // dovizBilgileri[1] is parsed as the exchange rate; it only multiplies the final
          // discounted total into virgulsizFiyat and is stored on the row.
          dovizKuru = float.Parse(dovizBilgileri[1]);

          // The Virgulsiz totals are computed before the campaign discount; the Aratoplam, Kdv and
          // GenelToplam values are computed after it. Example: price 10, quantity 3, VAT 18, [7] =
          // 50. Before the discount the totals are 30, 5.4 and 35.4. The discount is 15, giving
          // 15, 2.7 and 17.7 after it. With [7] = 100 all the discounted totals are 0.
          aractakiVirgulsizAratoplam = fiyat * kampanyaMiktari;
          aractakiVirgulsizKdvTutar = aractakiVirgulsizAratoplam * (kdvOrani / 100);
          aractakiVirgulsizGenelToplam = aractakiVirgulsizAratoplam + aractakiVirgulsizKdvTutar;

          iskonto1Tutar = (aractakiVirgulsizAratoplam * (float.Parse(kampanyaBilgileri[7]) / 100));
          aractakiAratoplam = aractakiVirgulsizAratoplam - iskonto1Tutar;

          aractakiKdv = (aractakiAratoplam * (kdvOrani / 100));
          aractakiGenelToplam = aractakiAratoplam + aractakiKdv;
          virgulsizFiyat = aractakiGenelToplam * dovizKuru;

          // Semicolon-separated description: campaign number, triggering line number, then [0],
          // [1] and [2].
          string aciklama = "KAMPANYALI URUN : " + kampanyaNo + ";" + siraNo + ";" + kampanyaBilgileri[0] + ";" + kampanyaBilgileri[1] + ";" + kampanyaBilgileri[2];

          // The value of idNo before the increment below is passed as the campaign row's
          // BAGLISATIRID.
          sonSatirID = idNo;

          // Marks the triggering line with KAMPANYAID -1 in the database table, matching the full
          // document key and SIRANO. The same line is then marked in the in-memory STOKHAR table.
          // sqlMetin doubles single quotes in every value spliced into the statement.
          clsIslemler.sqlCalistir("UPDATE STOKHAR SET KAMPANYAID='-1' WHERE EVRAKSERI='" + sqlMetin(EvrakBilgileri.evrakSeri) + "' AND EVRAKSIRA='" + sqlMetin(EvrakBilgileri.evrakSira) + "' AND TIPI='" + sqlMetin(EvrakBilgileri.alisSatisTipi) + "' AND EVRAKTIPI='" + sqlMetin(EvrakBilgileri.evrakTipi) + "' AND NORMALIADE='" + sqlMetin(EvrakBilgileri.normalIade) + "' AND SIRANO='" + sqlMetin(siraNo) + "'", false);
          // Only the first in-memory row with this SIRANO is changed. AcceptChanges then clears
          // the row states of the whole STOKHAR table, so rows added or edited earlier no longer
          // show as pending changes.
          foreach (DataRow row in ds.Tables["STOKHAR"].Rows)
          {
            if (row["SIRANO"].ToString() == siraNo)
            {
              row["KAMPANYAID"] = -1;
              break;
            }
          }
          ds.Tables["STOKHAR"].AcceptChanges();

          // idNo is advanced before the insert because evrakDetayKaydetDataTable_Kampanya takes
          // the row's ID and SIRANO from idNo. The -1 marking and this increment happen even when
          // no units turn out to be due.
          idNo++;
          {
            // Nothing is written when the due quantity is 0 or negative, for example when the
            // campaign units already counted cover the whole amount.
            if (kampanyaMiktari > 0)
            {
              string karmaKoliKodu;
              // The stock card's KARMAKOLI field must read exactly "True" for the campaign stock
              // code to be stored as KARMAKOLIKODU; any other value stores an empty code.
              if (clsStok.stokKartindanBul(kampanyaBilgileri[4], "KARMAKOLI") == "True")
                karmaKoliKodu = kampanyaBilgileri[4];
              else
                karmaKoliKodu = "";

              DateTime kayitZamani = DateTime.Now;
              DateTime guncellemeZamani = DateTime.Now;
              #region

              // dataTableSatirID is passed with ustuneEkle false and "INSERT", so the call always
              // takes the new-row path and adds a row to STOKHAR_KAMPANYA. The last argument is
              // the triggering line's unit, stored as BIRIMKODU2.
              evrakDetayKaydetDataTable_Kampanya(
                                dataTableSatirID,
                                "STOK",
                                EvrakBilgileri.evrakSeri,
                                EvrakBilgileri.evrakSira,
                                kampanyaBilgileri[4],
                                clsStok.stokKartindanBul(kampanyaBilgileri[4], "STOKADI"),
                                EvrakBilgileri.musteriKodu,
                                EvrakBilgileri.tarih,
                                EvrakBilgileri.teslimTarihi,
                                EvrakBilgileri.odemeTarihi,
                                kampanyaMiktari,
                                fiyat,
                                birimFiyat,
                                kampanyaBilgileri[6],
                                float.Parse(kampanyaBilgileri[7]),
                                0,
                                0,
                                0,
                                0,
                                EvrakBilgileri.plasiyerKodu,
                                EvrakBilgileri.cikisDepoKodu,
                                EvrakBilgileri.plasiyerKodu,
                                idNo,
                                EvrakBilgileri.alisSatisTipi,
                                girisMi,
                                iadeFiyat,
                                kdvOrani,
                                aractakiAratoplam,
                                aractakiKdv,
                                aractakiGenelToplam,
                                aractakiVirgulsizAratoplam,
                                aractakiVirgulsizKdvTutar,
                                aractakiVirgulsizGenelToplam,
                                aciklama,
                                irsaliyeBugun[0],
                                irsaliyeBugun[1],
                                DateTime.Parse(irsaliyeBugun[2]),
                                anaParaBirimi,
                                dovizKuru,
                                virgulsizFiyat,
                                EvrakBilgileri.musteriOzelKodu,
                                "",
                                false,                   //iptal
                                true,                    //acik
                                false,                   //aktarildi
                                iskonto1Tutar,          //isktotutar1
                                0,                      //isktotutar2
                                0,                      //isktotutar3
                                0,                      //isktotutar4
                                0,                      //isktotutarm
                                iskonto1Tutar,          //iskontotoplami
                                kayitZamani,            //kayitzamani
                                guncellemeZamani,       //guncellemezamani
                                false,                   //faturalastimi
                                true,                    //mamulmu
                                kampanyaBilgileri[4],  //anastokkodu
                                false,                   //uretimcontrol
                                false,                   //adsstokiptal
                                false,                   //kdvdahilmi
                                0,                      //yazdirmasayisi
                                EvrakBilgileri.odemeTipi,                      //odemetipi
                                kampanyaNo,            //kampanyaid
                                EvrakBilgileri.normalIade,                    //normaliade
                                aktarilacakFiyat,       //aktarilacakfiyat
                                aktarilacakBirimFiyat,  //aktarilacakbirimfiyat
                                aractakiAratoplam,                  //aktarilacakaratoplam
                                aractakiKdv,                  //aktarilacakkdvtutar
                                aractakiGenelToplam,                  //aktarilacakgenelToplam
                                musteriKodu,
                                float.Parse(kampanyaBilgileri[5]),                 //miktar2
                                kampanyaBilgileri[6],                 //birimtipi
                                false,
                                "INSERT",
                                sonSatirID,
                                uygulamaKampanyaKodu,
                                uygulamaIskontoKodu,
                                0,
                                karmaKoliKodu,
                                birimKodu);
              #endregion
            }
          }
        }
      }
    }

    /// <summary>
    /// Writes one campaign row into the STOKHAR_KAMPANYA table of ds in one of three ways. It
    /// updates selected amount and code columns of an existing row when ustuneEkle is set and id is
    /// non-empty. It rewrites all columns of an existing row for "UPDATE" with a non-empty id.
    /// Otherwise it adds a new row. ID and SIRANO are taken from the idNo field and OZELKOD from
    /// EvrakBilgileri.
    /// </summary>
    private void evrakDetayKaydetDataTable_Kampanya(
                            string id,
                            string satirTipi,
                            string evrakSeri,
                            string evrakSira,
                            string stokKodu,
                            string stokAdi,
                            string musteriKodu,
                            DateTime tarih,
                            DateTime teslimTarihi,
                            DateTime odemeTarihi,
                            float miktar,
                            float fiyat,
                            float birimFiyat,
                            string birimKodu,
                            float iskonto1,
                            float iskonto2,
                            float iskonto3,
                            float iskonto4,
                            float iskonto5,
                            string depoKodu,
                            string hedefDepo,
                            string plasiyerKodu,
                            int siraNo,
                            string tipi,
                            string girisCikisTipi,
                            float iadeFiyat,
                            float kdvOrani,
                            float araToplam,
                            float kdvToplami,
                            float genelToplam,
                            float iskontosuzAraToplam,
                            float iskontosuzKdvToplami,
                            float iskontosuzGenelToplam,
                            string aciklama,
                            string irsaliyeSeri,
                            string irsaliyeSira,
                            DateTime irsaliyeTarihi,
                            string dovizTipi,
                            float dovizKuru,
                            float dovizTutari,
                            string ozelKod,
                            string muhasebeKodu,
                            bool iptal,
                            bool acik,
                            bool aktarildi,
                            float iskonto1Tutar,
                            float iskonto2Tutar,
                            float iskonto3Tutar,
                            float iskonto4Tutar,
                            float iskontoMTutar,
                            float iskontoToplami,
                            DateTime kayitZamani,
                            DateTime guncellemeZamani,
                            bool faturalastiMi,
                            bool mamulMu,
                            string anaStokKodu,
                            bool uretimKontrol,
                            bool adsStokIptal,
                            bool kdvDahilMi,
                            int yazdirmaSayisi,
                            string odemeTipi,
                            int kampanyaID,
                            string normalIade,
                            float aktarilacakFiyat,
                            float aktarilacakBirimFiyat,
                            float aktarilacakAraToplam,
                            float aktarilacakKdvTutar,
                            float aktarilacakGenelToplam,
                            string sevkMusteriKodu,
                            float miktar2,
                            string birimTipi,
                            bool ustuneEkle,
                            string insertUpdate,
                            int bagliSatirID,
                            string kampanyaKodu,
                            string iskontoKodu,
                      int stokVade, string karmaKoliKodu,
                            string birimKodu2)
    {
      DataTable dt;
      DataRow dr;
      dt = ds.Tables["STOKHAR_KAMPANYA"];
      // id must be the primary key of a row already in the table. In this branch the totals are
      // stored as passed, without clsFormat. GENELTOPLAM is recomputed as araToplam + kdvToplami,
      // and AKTARILACAKARATOPLAM gets the undiscounted subtotal.
      if (id != "" && ustuneEkle != false)
      {
        dr = dt.Rows.Find(id);
        dr["FIYAT"] = fiyat;
        dr["BIRIMFIYAT"] = birimFiyat;
        dr["MIKTAR"] = miktar;
        dr["KDVTOPLAMI"] = kdvToplami;
        dr["ARATOPLAM"] = araToplam;
        dr["GENELTOPLAM"] = araToplam + kdvToplami;
        dr["ISKONTOSUZARATOPLAM"] = iskontosuzAraToplam;
        dr["ISKONTOSUZKDVTOPLAMI"] = iskontosuzKdvToplami;
        dr["ISKONTOSUZGENELTOPLAM"] = iskontosuzAraToplam + iskontosuzKdvToplami;
        dr["DOVIZTUTARI"] = ((araToplam + kdvToplami) * dovizKuru);
        dr["AKTARILACAKARATOPLAM"] = iskontosuzAraToplam;
        dr["AKTARILACAKKDVTUTAR"] = kdvToplami;
        dr["AKTARILACAKGENELTOPLAM"] = iskontosuzAraToplam + iskontosuzKdvToplami;
        dr["MIKTAR2"] = miktar2;
        dr["KAMPANYAKODU"] = kampanyaKodu;
        dr["ISKONTOKODU"] = iskontoKodu;
        dr["STOKVADE"] = stokVade;
        dr["STOKADI"] = stokAdi;
        dr["KARMAKOLIKODU"] = karmaKoliKodu;
        dr["BIREBIR"] = 0;
        dr["BIRIMKODU2"] = birimKodu2;
        // AcceptChanges leaves the edited row in the Unchanged state, and the shared
        // dataTableSatirID is cleared.
        dr.AcceptChanges();
        dataTableSatirID = "";
      }
      else
      {
        // For an UPDATE the existing row is edited between BeginEdit and EndEdit; any other
        // insertUpdate value, or an empty id, builds a new row.
        if (id != "" && insertUpdate == "UPDATE")
        {
          dr = dt.Rows.Find(id);
          dr.BeginEdit();
        }
        else
          dr = dt.NewRow();

        // ID and SIRANO both take the current idNo field, so the caller must set idNo before
        // calling.
        dr["ID"] = idNo;
        dr["SATIRTIPI"] = "STOK";
        // FISNO joins series and number with a dash; for example, series A and number 15 give
        // A-15.
        dr["FISNO"] = evrakSeri + "-" + evrakSira;
        dr["EVRAKSERI"] = evrakSeri;
        dr["EVRAKSIRA"] = evrakSira;
        dr["STOKKODU"] = stokKodu;
        dr["STOKADI"] = stokAdi;
        dr["MUSTERIKODU"] = musteriKodu;
        // Dates are stored as yyyy-MM-dd text.
        dr["TARIH"] = String.Format("{0:yyyy-MM-dd}", tarih);
        dr["TESLIMTARIHI"] = String.Format("{0:yyyy-MM-dd}", teslimTarihi);
        dr["ODEMETARIHI"] = String.Format("{0:yyyy-MM-dd}", odemeTarihi);
        dr["MIKTAR"] = miktar;
        dr["FIYAT"] = fiyat;
        dr["BIRIMFIYAT"] = birimFiyat;
        dr["BIRIMKODU"] = birimKodu;
        dr["ISKONTO1"] = iskonto1;
        dr["ISKONTO2"] = iskonto2;
        dr["ISKONTO3"] = iskonto3;
        dr["ISKONTO4"] = iskonto4;
        dr["ISKONTOM"] = iskonto5;
        dr["DEPOKODU"] = depoKodu;
        dr["HEDEFDEPO"] = hedefDepo;
        dr["PLASIYERKODU"] = plasiyerKodu;
        dr["SIRANO"] = idNo;
        dr["TIPI"] = tipi;
        dr["GIRISCIKISTIPI"] = girisCikisTipi;
        // Prices go through clsFormat.fiyatCevir and totals through clsFormat.altFiyatCevir before
        // storage. GENELTOPLAM, ISKONTOSUZGENELTOPLAM and DOVIZTUTARI are recomputed from the
        // subtotal and VAT arguments instead of being taken from genelToplam or dovizTutari.
        dr["IADEFIYAT"] = clsFormat.fiyatCevir(iadeFiyat);
        dr["KDVORANI"] = kdvOrani;
        dr["KDVTOPLAMI"] = clsFormat.altFiyatCevir(kdvToplami);
        dr["ARATOPLAM"] = clsFormat.altFiyatCevir(araToplam);
        dr["GENELTOPLAM"] = clsFormat.altFiyatCevir(araToplam + kdvToplami);
        dr["ISKONTOSUZARATOPLAM"] = clsFormat.altFiyatCevir(iskontosuzAraToplam);
        dr["ISKONTOSUZKDVTOPLAMI"] = clsFormat.altFiyatCevir(iskontosuzKdvToplami);
        dr["ISKONTOSUZGENELTOPLAM"] = clsFormat.altFiyatCevir(iskontosuzAraToplam + iskontosuzKdvToplami);
        dr["ACIKLAMA"] = aciklama;
        dr["IRSALIYESERI"] = irsaliyeSeri;
        dr["IRSALIYENO"] = irsaliyeSira;
        dr["IRSALIYETARIHI"] = String.Format("{0:yyyy-MM-dd}", irsaliyeTarihi);
        dr["DOVIZTIPI"] = dovizTipi;
        dr["DOVIZKURU"] = dovizKuru;
        dr["DOVIZTUTARI"] = clsFormat.altFiyatCevir((araToplam + kdvToplami) * dovizKuru);
        dr["OZELKOD"] = EvrakBilgileri.musteriOzelKodu;
        dr["MUHASEBEKODU"] = "";
        dr["IPTAL"] = false;
        dr["ACIK"] = false;
        dr["AKTARILDI"] = false;
        dr["ISKONTO1TUTAR"] = iskonto1Tutar;
        dr["ISKONTO2TUTAR"] = iskonto2Tutar;
        dr["ISKONTO3TUTAR"] = iskonto3Tutar;
        dr["ISKONTO4TUTAR"] = iskonto4Tutar;
        dr["ISKONTOMTUTAR"] = iskontoMTutar;
        dr["ISKONTOTOPLAMI"] = iskontoToplami;
        dr["KAYITZAMANI"] = DateTime.Now;
        dr["GUNCELLEMEZAMANI"] = DateTime.Now;
        dr["FATURALASTIMI"] = false;
        dr["MAMULMU"] = true;
        dr["ANASTOKKODU"] = stokKodu;
        dr["URETIMKONTROL"] = false;
        dr["ADSSTOKIPTAL"] = false;
        dr["KDVDAHILMI"] = false;
        dr["YAZDIRMASAYISI"] = 0;
        dr["EVRAKTIPI"] = EvrakBilgileri.evrakTipi;
        dr["ODEMETIPI"] = EvrakBilgileri.odemeTipi;
        dr["KAMPANYAID"] = kampanyaID;
        dr["NORMALIADE"] = normalIade;
        dr["AKTARILACAKFIYAT"] = clsFormat.fiyatCevir(aktarilacakFiyat);
        dr["AKTARILACAKBIRIMFIYAT"] = clsFormat.fiyatCevir(aktarilacakBirimFiyat);
        dr["AKTARILACAKARATOPLAM"] = clsFormat.altFiyatCevir(iskontosuzAraToplam);
        dr["AKTARILACAKKDVTUTAR"] = clsFormat.altFiyatCevir(kdvToplami);
        dr["AKTARILACAKGENELTOPLAM"] = clsFormat.altFiyatCevir(iskontosuzAraToplam + kdvToplami);
        // ZAMAN is derived from the document date by clsIslemler.timeStamp.
        dr["ZAMAN"] = clsIslemler.timeStamp(tarih);
        dr["SEVKMUSTERIKODU"] = sevkMusteriKodu;
        dr["MIKTAR2"] = miktar2;
        dr["BIRIMTIPI"] = birimTipi;
        dr["BAGLISATIRID"] = bagliSatirID;
        dr["KAMPANYAKODU"] = kampanyaKodu;
        dr["ISKONTOKODU"] = iskontoKodu;
        dr["STOKVADE"] = stokVade;
        dr["STOKADI"] = stokAdi;
        dr["KARMAKOLIKODU"] = karmaKoliKodu;
        dr["BIREBIR"] = 0;
        dr["BIRIMKODU2"] = birimKodu2;
        // An updated row is committed with AcceptChanges and dataTableSatirID is cleared. A new
        // row is only added, so it stays in the Added state.
        if (insertUpdate == "UPDATE")
        {
          dr.EndEdit();
          dr.AcceptChanges();
          dataTableSatirID = "";
        }
        else
          dt.Rows.Add(dr);
      }
      insertUpdate = "";
      ustuneEkle = false;
    }

    /// <summary>
    /// Writes one stock line into the STOKHAR table of ds. It may delete, partly update, fully
    /// update or add a row. For a one-to-one exchange line (bireBir 1) it first replaces the price,
    /// discounts and totals. Quantity and prices are rounded to the decimal places set in frmGiris
    /// before any test.
    /// </summary>
    private void evrakDetayKaydetDataTable(
                             string id,
                             string satirTipi,
                             string evrakSeri,
                             string evrakSira,
                             string stokKodu,
                             string stokAdi,
                             string musteriKodu,
                             DateTime tarih,
                             DateTime teslimTarihi,
                             DateTime odemeTarihi,
                             double miktar,
                             double fiyat,
                             double birimFiyat,
                             string birimKodu,
                             double iskonto1,
                             double iskonto2,
                             double iskonto3,
                             double iskonto4,
                             double iskonto5,
                             string depoKodu,
                             string hedefDepo,
                             string plasiyerKodu,
                             int siraNo,
                             string tipi,
                             string girisCikisTipi,
                             double iadeFiyat,
                             double kdvOrani,
                             double araToplam,
                             double kdvToplami,
                             double genelToplam,
                             double iskontosuzAraToplam,
                             double iskontosuzKdvToplami,
                             double iskontosuzGenelToplam,
                             string aciklama,
                             string irsaliyeSeri,
                             string irsaliyeSira,
                             DateTime irsaliyeTarihi,
                             string dovizTipi,
                             double dovizKuru,
                             double dovizTutari,
                             string ozelKod,
                             string muhasebeKodu,
                             bool iptal,
                             bool acik,
                             bool aktarildi,
                             double iskonto1Tutar,
                             double iskonto2Tutar,
                             double iskonto3Tutar,
                             double iskonto4Tutar,
                             double iskontoMTutar,
                             double iskontoToplami,
                             DateTime kayitZamani,
                             DateTime guncellemeZamani,
                             bool faturalastiMi,
                             bool mamulMu,
                             string anaStokKodu,
                             bool uretimKontrol,
                             bool adsStokIptal,
                             bool kdvDahilMi,
                             int yazdirmaSayisi,
                             string odemeTipi,
                             int kampanyaID,
                             string normalIade,
                             double aktarilacakFiyat,
                             double aktarilacakBirimFiyat,
                             double aktarilacakAraToplam,
                             double aktarilacakKdvTutar,
                             double aktarilacakGenelToplam,
                             string sevkMusteriKodu,
                             double miktar2,
                             string birimTipi,
                             bool ustuneEkle,
                             string insertUpdate,
                             string kampanyaKodu,
                             string iskontoKodu,
                      int stokVade, string karmaKoliKodu, int bireBir,
                      string birimKodu2)
    {
      // Rounding happens first, so a quantity that rounds to 0 is treated as 0 below. Example:
      // with 2 quantity decimals, 0.004 becomes 0 and nothing is written.
      miktar = Math.Round(miktar, frmGiris.miktarVirgulSonrasi);
      fiyat = Math.Round(fiyat, frmGiris.fiyatVirgulSonrasi);
      birimFiyat = Math.Round(birimFiyat, frmGiris.fiyatVirgulSonrasi);

      // A one-to-one exchange line is priced at 0.01 with no discount, and its totals are rebuilt
      // from that price. Example: quantity 2 and VAT 18 give araToplam 0.02, kdvToplami 0.0036 and
      // genelToplam 0.0236.
      if (bireBir == 1)
      {
        fiyat = 0.01;
        birimFiyat = 0.01;
        iskonto1 = 0;
        iskonto1Tutar = 0;
        iskonto2 = 0;
        iskonto2Tutar = 0;
        iskonto3 = 0;
        iskonto3Tutar = 0;
        iskonto4 = 0;
        iskonto4Tutar = 0;
        iskonto5 = 0;
        iskontoMTutar = 0;

        iskontosuzAraToplam = 0;
        iskontosuzGenelToplam = 0;
        iskontosuzKdvToplami = 0;
        iskontoToplami = 0;

        kdvToplami = miktar * fiyat * kdvOrani / 100;
        araToplam = miktar * fiyat;
        genelToplam = araToplam + kdvToplami;
      }

      // A zero quantity writes nothing and returns focus to txtMiktar. temizleDegisim is not
      // reached on this path, so the exchange inputs stay as they were.
      if (miktar == 0)
      {
        txtMiktar.Focus();
        return;
      }

      // Zero has already returned, so this branch handles a negative quantity for an existing row.
      // The row with that ID is deleted, and AcceptChanges removes it from the table. A negative
      // quantity with an empty id falls through to the insert branch.
      if (miktar <= 0 && id != "")
      {
        foreach (DataRow row in ds.Tables["STOKHAR"].Rows)
        {
          if (row["ID"].ToString() == id)
          {
            row.Delete();
            break;
          }
        }
        ds.Tables["STOKHAR"].AcceptChanges();
        dataTableSatirID = "";
        chkEksilt.Checked = false;
      }
      else if (id != "" && ustuneEkle != false)
      {
        DataTable dt;
        DataRow dr;
        dt = ds.Tables["STOKHAR"];
        dr = dt.Rows.Find(id);
        // Quantity and prices are rounded again here, while the totals are stored as passed,
        // without the 0.0000 formatting used on insert.
        dr["FIYAT"] = Math.Round(fiyat, frmGiris.fiyatVirgulSonrasi);
        dr["BIRIMFIYAT"] = Math.Round(birimFiyat, frmGiris.fiyatVirgulSonrasi);
        dr["MIKTAR"] = Math.Round(miktar, frmGiris.miktarVirgulSonrasi);
        dr["KDVTOPLAMI"] = kdvToplami;
        dr["ARATOPLAM"] = araToplam;
        dr["GENELTOPLAM"] = araToplam + kdvToplami;
        dr["ISKONTOSUZARATOPLAM"] = iskontosuzAraToplam;
        dr["ISKONTOSUZKDVTOPLAMI"] = iskontosuzKdvToplami;
        dr["ISKONTOSUZGENELTOPLAM"] = iskontosuzAraToplam + iskontosuzKdvToplami;
        dr["DOVIZTUTARI"] = ((araToplam + kdvToplami) * dovizKuru);
        dr["AKTARILACAKARATOPLAM"] = iskontosuzAraToplam;
        dr["AKTARILACAKKDVTUTAR"] = kdvToplami;
        dr["AKTARILACAKGENELTOPLAM"] = iskontosuzAraToplam + iskontosuzKdvToplami;
        dr["MIKTAR2"] = Math.Round(miktar2, frmGiris.miktarVirgulSonrasi);
        dr["KAMPANYAKODU"] = kampanyaKodu;
        dr["ISKONTOKODU"] = iskontoKodu;
        dr["STOKVADE"] = stokVade;
        dr["KARMAKOLIKODU"] = karmaKoliKodu;
        dr["BIREBIR"] = bireBirDegisimUrunumu;
        dr["BIRIMKODU2"] = birimKodu2;
        dr.AcceptChanges();
        dataTableSatirID = "";
      }
      else
      {
        DataTable dt;
        DataRow dr;
        dt = ds.Tables["STOKHAR"];
        // As in the campaign writer, "UPDATE" with a non-empty id edits the existing row; anything
        // else builds a new row.
        if (id != "" && insertUpdate == "UPDATE")
        {
          dr = dt.Rows.Find(id);
          dr.BeginEdit();
        }
        else
          dr = dt.NewRow();

        // ID and SIRANO come from idNo, so idNo must already hold this row's value.
        dr["ID"] = idNo;
        dr["SATIRTIPI"] = "STOK";
        dr["FISNO"] = evrakSeri + "-" + evrakSira;
        dr["EVRAKSERI"] = evrakSeri;
        dr["EVRAKSIRA"] = evrakSira;
        dr["STOKKODU"] = stokKodu;
        dr["STOKADI"] = stokAdi;
        dr["MUSTERIKODU"] = musteriKodu;
        dr["TARIH"] = String.Format("{0:yyyy-MM-dd}", tarih);
        dr["TESLIMTARIHI"] = String.Format("{0:yyyy-MM-dd}", teslimTarihi);
        dr["ODEMETARIHI"] = String.Format("{0:yyyy-MM-dd}", odemeTarihi);
        dr["MIKTAR"] = Math.Round(miktar, frmGiris.miktarVirgulSonrasi);
        dr["FIYAT"] = Math.Round(fiyat, frmGiris.fiyatVirgulSonrasi);
        dr["BIRIMFIYAT"] = Math.Round(birimFiyat, frmGiris.fiyatVirgulSonrasi);
        dr["BIRIMKODU"] = birimKodu;
        dr["ISKONTO1"] = iskonto1;
        dr["ISKONTO2"] = iskonto2;
        dr["ISKONTO3"] = iskonto3;
        dr["ISKONTO4"] = iskonto4;
        dr["ISKONTOM"] = iskonto5;
        dr["DEPOKODU"] = depoKodu;
        dr["HEDEFDEPO"] = hedefDepo;
        dr["PLASIYERKODU"] = plasiyerKodu;
        dr["SIRANO"] = idNo;
        dr["TIPI"] = tipi;
        dr["GIRISCIKISTIPI"] = girisCikisTipi;
        // Money columns are stored as text formatted with the 0.0000 pattern through
        // _String.Format.
        dr["IADEFIYAT"] = _String.Format("{0:0.0000}", iadeFiyat);
        dr["KDVORANI"] = kdvOrani;
        dr["KDVTOPLAMI"] = _String.Format("{0:0.0000}", kdvToplami);
        dr["ARATOPLAM"] = _String.Format("{0:0.0000}", araToplam);
        dr["GENELTOPLAM"] = _String.Format("{0:0.0000}", araToplam + kdvToplami);
        dr["ISKONTOSUZARATOPLAM"] = _String.Format("{0:0.0000}", iskontosuzAraToplam);
        dr["ISKONTOSUZKDVTOPLAMI"] = _String.Format("{0:0.0000}", iskontosuzKdvToplami);
        dr["ISKONTOSUZGENELTOPLAM"] = _String.Format("{0:0.0000}", iskontosuzAraToplam + iskontosuzKdvToplami);
        dr["ACIKLAMA"] = aciklama;
        dr["IRSALIYESERI"] = irsaliyeSeri;
        dr["IRSALIYENO"] = irsaliyeSira;
        dr["IRSALIYETARIHI"] = String.Format("{0:yyyy-MM-dd}", irsaliyeTarihi);
        dr["DOVIZTIPI"] = dovizTipi;
        dr["DOVIZKURU"] = dovizKuru;
        dr["DOVIZTUTARI"] = _String.Format("{0:0.0000}", (araToplam + kdvToplami) * dovizKuru);
        dr["OZELKOD"] = EvrakBilgileri.musteriOzelKodu;
        dr["MUHASEBEKODU"] = "";
        dr["IPTAL"] = false;
        dr["ACIK"] = false;
        dr["AKTARILDI"] = false;
        dr["ISKONTO1TUTAR"] = iskonto1Tutar;
        dr["ISKONTO2TUTAR"] = iskonto2Tutar;
        dr["ISKONTO3TUTAR"] = iskonto3Tutar;
        dr["ISKONTO4TUTAR"] = iskonto4Tutar;
        dr["ISKONTOMTUTAR"] = iskontoMTutar;
        dr["ISKONTOTOPLAMI"] = iskontoToplami;
        dr["KAYITZAMANI"] = DateTime.Now;
        dr["GUNCELLEMEZAMANI"] = DateTime.Now;
        dr["FATURALASTIMI"] = false;
        dr["MAMULMU"] = true;
        dr["ANASTOKKODU"] = stokKodu;
        dr["URETIMKONTROL"] = false;
        dr["ADSSTOKIPTAL"] = false;
        dr["KDVDAHILMI"] = false;
        dr["YAZDIRMASAYISI"] = 0;
        dr["EVRAKTIPI"] = EvrakBilgileri.evrakTipi;
        dr["ODEMETIPI"] = EvrakBilgileri.odemeTipi;
        dr["KAMPANYAID"] = kampanyaID;
        dr["NORMALIADE"] = normalIade;
        dr["AKTARILACAKFIYAT"] = _String.Format("{0:0.0000}", aktarilacakFiyat);
        dr["AKTARILACAKBIRIMFIYAT"] = _String.Format("{0:0.0000}", aktarilacakBirimFiyat);
        dr["AKTARILACAKARATOPLAM"] = _String.Format("{0:0.0000}", iskontosuzAraToplam);
        dr["AKTARILACAKKDVTUTAR"] = _String.Format("{0:0.0000}", kdvToplami);
        dr["AKTARILACAKGENELTOPLAM"] = _String.Format("{0:0.0000}", iskontosuzAraToplam + kdvToplami);
        dr["ZAMAN"] = clsIslemler.timeStamp(tarih);
        // SEVKMUSTERIKODU receives musteriKodu here, whereas the campaign writer stores its
        // sevkMusteriKodu argument.
        dr["SEVKMUSTERIKODU"] = musteriKodu;
        dr["MIKTAR2"] = Math.Round(miktar2, frmGiris.miktarVirgulSonrasi);
        dr["BIRIMTIPI"] = birimTipi;
        dr["KAMPANYAKODU"] = kampanyaKodu;
        dr["ISKONTOKODU"] = iskontoKodu;
        dr["STOKVADE"] = stokVade;
        dr["KARMAKOLIKODU"] = karmaKoliKodu;
        // BIREBIR records the form's bireBirDegisimUrunumu field, which temizleDegisim sets back
        // to 0 after an exchange line.
        dr["BIREBIR"] = bireBirDegisimUrunumu;
        dr["BIRIMKODU2"] = birimKodu2;
        if (insertUpdate == "UPDATE")
        {
          dr.EndEdit();
          dr.AcceptChanges();
          dataTableSatirID = "";
        }
        else
          dt.Rows.Add(dr);
      }
      insertUpdate = "";
      ustuneEkle = false;
      // Once an exchange line has been written, the exchange inputs are reset through
      // temizleDegisim.
      if (bireBir == 1)
      {
        temizleDegisim();
      }
    }

    /// <summary>
    /// Prepares a value for a single-quoted SQL literal by doubling each single quote, so A'B
    /// becomes A''B. Convert.ToString turns null into an empty string.
    /// </summary>
    private static string sqlMetin(object deger)
    {
      return Convert.ToString(deger).Replace("'", "''");
    }

    /// <summary>
    /// Resets the one-to-one exchange inputs: both barcode boxes and their labels, the scanned
    /// stock and unit codes and the line note. It also sets miktarOtomatikBirOlsunmu back to true
    /// and bireBirDegisimUrunumu to 0, so later rows get BIREBIR 0. Finally it restores
    /// chkUzerineEklensin to the state saved in uzerineEkliSeciliydi and enables it.
    /// </summary>
    private void temizleDegisim()
    {
      txtBireBirBarkod1.Text = "";
      txtBireBirBarkod2.Text = "";
      lblBireBirMiktar1.Text = "0";
      lblBireBirMiktar2.Text = "0";
      lblBireBirMiktarFark.Text = "0";
      lblBireBirStokKodu1.Text = "";
      lblBireBirStokAdi1.Text = "";
      ilkOkutulanStokKodu = "";
      ikinciOkutulanStokKodu = "";
      ilkOkutulanBirimKodu = "";
      txtSatirAciklama.Text = "";
      miktarOtomatikBirOlsunmu = true;
      bireBirDegisimUrunumu = 0;
      chkUzerineEklensin.Checked = uzerineEkliSeciliydi;
      chkUzerineEklensin.Enabled = true;
    }
  }
}
