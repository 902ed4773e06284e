/*
 * Saves a new document from a pending-order screen and then prepares it for printing. The save
 * button runs three checks in order: the number is free, the date passes, and the user confirms.
 * It then calls evrakKaydet, which writes one detail row per control-table row with MIKTAR2 above
 * zero and afterwards one master row. Line totals are summed while the detail rows are written,
 * and the master step reads those sums, so detail writing must come first. evrakKaydet reports
 * success only through the shared evrakKaydedildiMi field, which the click handler reads before
 * shipment recording, table checks and printer and template setup.
 */
namespace TorbeLix
{
    using System;
    using System.Data.SqlServerCe;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class frmBekleyenSiparisListesiBaslangic : Form
    {
        /// <summary>
        /// Returns the SERINO values of all matching movement rows, joined with ", " in reader
        /// order. For example, rows A1 and B2 build "A1, B2, ", which is trimmed to "A1, B2". With
        /// no rows it returns "". After a caught SQL error it returns whatever had been collected
        /// before the failure, including any trailing separator.
        /// </summary>
        private string stokSeriNumaralariVirgullu(string secilenEvrakSeri, int secilenEvrakSira, string stokKodu, string girisCikisTipi, string normalIade)
        {
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            string seriNolar = "";
            // EVRAKSIRA is cast to INT so that it is compared as a number with the int parameter,
            // not as text.
            string sql = "SELECT SERINO FROM STOKHAR_BEDEN_HAREKETLERI WHERE EVRAKSERI=@EVRAKSERI" +
                " AND CAST(EVRAKSIRA AS INT)=@EVRAKSIRA AND GIRISCIKISTIPI=@GIRISCIKISTIPI" +
                " AND NORMALIADE=@NORMALIADE" + " AND STOKKODU=@STOKKODU";
            try
            {
                conn.Open();
                SqlCeCommand command = new SqlCeCommand(sql, conn);
                // Null arguments are replaced with "", so every parameter always gets a value.
                command.Parameters.AddWithValue("@EVRAKSERI", secilenEvrakSeri ?? "");
                command.Parameters.AddWithValue("@EVRAKSIRA", secilenEvrakSira);
                command.Parameters.AddWithValue("@GIRISCIKISTIPI", girisCikisTipi ?? "");
                command.Parameters.AddWithValue("@NORMALIADE", normalIade ?? "");
                command.Parameters.AddWithValue("@STOKKODU", stokKodu ?? "");
                SqlCeDataReader dr = command.ExecuteReader();
                while (dr.Read())
                    seriNolar += dr["SERINO"].ToString() + ", ";
                dr.Close();
                dr.Dispose();
                conn.Close();
                // Cuts the final ", " left by the loop, so only separators between values remain.
                if (seriNolar.Length > 0)
                    seriNolar = seriNolar.Substring(0, seriNolar.Length - 2);
            }
            catch (SqlCeException ex)
            {
                conn.Close();
                // The error is reported here and not rethrown; the caller still receives a string.
                clsSistem.sqlExceptionGoster(ex, sql, "Seri numaralarını okurken hata oluştu!", Name);
            }
            return seriNolar;
        }

        /// <summary>
        /// The branches run in order, so the date is checked only when the number is free, and the
        /// confirmation appears only when both checks pass. The table name for both checks is the
        /// selected type text with "MASTER" appended.
        /// </summary>
        private void btnEvrakKaydet_Click(object sender, EventArgs e)
        {
            if (clsIslemler.evrakVarmi(txtEvrakSeri.Text, txtEvrakSira.Text, cmbDonusecekEvrakTipi.Text + "MASTER"))
            {
                // The number field is selected and focused so the user can type a different number
                // straight away.
                MessageBox.Show("Bu Fatura Numarası Daha önce kullanılmıştır.!!!", "UYARI", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                txtEvrakSira.SelectAll();
                txtEvrakSira.Focus();
            }
            else if (!clsIslemler.evrakTarihKontrol(dtpFaturaTarihi.Value, cmbDonusecekEvrakTipi.Text + "MASTER"))
            {
                // Focus moves to the date picker, the field the user must change.
                MessageBox.Show("Eski tarihe evrak düzenleyemezsiniz.!!!", "UYARI", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                dtpFaturaTarihi.Focus();
            }
            else if (DialogResult.OK == MessageBox.Show("Cari Ünvanı: " + secilenMusteriUnvan + "\nEvrak Tarihi :" + string.Format("{0:dd MMMM yyyy}", dtpFaturaTarihi.Value) + "\nDoğrumudur Onaylıyormusunuz?", "DIKKAT", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                // Disabling the button while the save runs means a second click cannot start
                // another save; every exit path below enables it again.
                btnEvrakKaydet.Enabled = false;
                Cursor.Current = Cursors.WaitCursor;
                evrakKaydet();
                // evrakKaydet returns nothing, so success is read from evrakKaydedildiMi. On
                // failure the UI is restored and no shipment, table-check or printer step runs.
                if (!evrakKaydedildiMi)
                {
                    Cursor.Current = Cursors.Default;
                    btnEvrakKaydet.Enabled = true;
                    return;
                }
                // Defaults for the address values: if no address is selected, the SelectedIndex of
                // -1 makes the indexer throw, and the catch keeps "0" and "".
                string str2 = "0";
                string str3 = "";
                try
                {
                    str2 = ((MyComboItem)cmbAdresler.Items[cmbAdresler.SelectedIndex]).Value2;
                    str3 = ((MyComboItem)cmbAdresler.Items[cmbAdresler.SelectedIndex]).Value3;
                }
                catch
                {
                    str2 = "0";
                    str3 = "";
                }
                // secilenEvrakSira must parse as an int at this point; this call sits outside any
                // try block.
                clsIslemler.sevkiyatlarimizaKaydet(secilenEvrakSeri, int.Parse(secilenEvrakSira), secilenMusteriKodu, secilenEvrakTipi, cmbAlisSatisTipi.Text, 1, normalIade, false, str2, str3);
                // The detail control table is passed first, then the master control table.
                clsIslemler.tabloKontrolSirket(tabloKontrolDetay);
                clsIslemler.tabloKontrolSirket(tabloKontrolMaster);
                Cursor.Current = Cursors.Default;
                btnEvrakKaydet.Enabled = true;
                // After a successful save, the Save button is hidden and the send and print
                // controls are shown. This makes the save a one-time action on this screen.
                btnEvrakKaydet.Visible = false;
                btnGonder.Visible = true;
                btnYazdir.Visible = true;
                yaziciBilgileriniYukle();
                sablonListele(cmbSablon, tabloMaster, tabloDetay);
                cmbSablon.Visible = true;
            }
            else
                dtpFaturaTarihi.Focus();
        }

        /// <summary>
        /// Works in two phases on one connection. Phase one reads every control detail row with
        /// MIKTAR2 above zero, computes that line's discounts and VAT, writes it, and adds to the
        /// running totals. Phase two reads the matching control master row, applies header
        /// discounts to those totals, and writes the master record or records. evrakKaydedildiMi is
        /// set to true only when phase two finishes without an SQL error.
        /// </summary>
        private void evrakKaydet()
        {
            string cmbAdresler_text;
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            string sql = "SELECT * FROM " + tabloKontrolDetay + " WHERE MIKTAR2>0";
            // Taken once, so every detail row written in the loop receives the same tickSayisi
            // value.
            int tickSayisi = clsIslemler.timeStamp(DateTime.Now);
            string dovizTipi = "TL";
            int detayTick = 0;
            int satirSay = 0;
            string fozelKod = "";
            string YetkiKodu = "";
            string projeKodu = "0";
            try
            {
                // satirSay comes from the selected address's Value2. If nothing is selected or the
                // text is not an integer, it is 0.
                cmbAdresler_text = ((MyComboItem)cmbAdresler.Items[cmbAdresler.SelectedIndex]).Value2;
                satirSay = int.Parse(cmbAdresler_text);
            }
            catch
            {
                satirSay = 0;
            }
            float detayMiktari = 0f;
            float detayIskontoTutari = 0f;
            float detayAraToplami = 0f;
            float detayKdvTutari = 0f;
            float detayTutari = 0f;
            float angMiktar = 0f;
            float angDovKur = 1f;
            float detayIsk1 = 0f;
            float detayIsk2 = 0f;
            float detayIsk3 = 0f;
            float detayIsk4 = 0f;
            float detayIsk5 = 0f;
            float ToplamSatirIskonto = 0f;
            float det_iskonto1 = 0f;
            float det_iskonto2 = 0f;
            float det_iskonto3 = 0f;
            float det_iskonto4 = 0f;
            float det_iskonto5 = 0f;
            float satir_detayDonukCarpan = 0f;
            float satir_Kdv1 = 0f;
            float satir_detayDonukKdvTutari = 0f;
            float satir_detayDonukKdvTutari_DovizliCarpan = 0f;
            float satir_detayDonukAraToplam = 0f;
            // SATIS gives CIKIS; any other alisSatisTipi, including ALIS, gives GIRIS.
            string girisCikisTipi = alisSatisTipi == "SATIS" ? "CIKIS" : "GIRIS";
            bool faturaMi = evrakTipi == "FATURA";
            float Kdv1Toplam = 0f;
            float Kdv2Toplam = 0f;
            float Kdv3Toplam = 0f;
            float Kdv4Toplam = 0f;
            float Kdv5Toplam = 0f;
            float detayDonukKdv1Tutari = 0f;
            float detayDonukKdv2Tutari = 0f;
            float detayDonukKdv3Tutari = 0f;
            float detayDonukAraToplam = 0f;
            float detayDonukIskontoToplam = 0f;
            float detayDonukAraToplamTutar = 0f;
            float detayDonuk_Toplam_AraToplam = 0f;
            float detayDonuk_Toplam_DovizliGenelToplam = 0f;
            float detayDonuk_Toplam_Kdv = 0f;
            float detayDonukCarpan = 0f;
            float Kdv1 = 0f;
            float Kdv2 = 0f;
            string mastDepo = "";
            string mastHedefDepo = "";
            string mastPlasiyerKodu = "";
            string mastOzelKod = "";
            string mastDovizTipi = "";
            string kdvDahilMiText = "";
            string mastOdemeTipi = "";
            bool mastKdvDahilMi = false;
            // Each date uses the picker's calendar date and the current clock time, written as
            // "yyyy-MM-dd HH:mm:ss" and parsed back. The four values are built by separate
            // DateTime.Now calls.
            DateTime evrakTarihi = DateTime.Parse(string.Format("{0:yyyy-MM-dd}", dtpFaturaTarihi.Value) + " " + string.Format("{0:HH:mm:ss}", DateTime.Now));
            DateTime baslamaTarihi = DateTime.Parse(string.Format("{0:yyyy-MM-dd}", dtpFaturaTarihi.Value) + " " + string.Format("{0:HH:mm:ss}", DateTime.Now));
            DateTime sevkTarihi = DateTime.Parse(string.Format("{0:yyyy-MM-dd}", dtpFaturaTarihi.Value) + " " + string.Format("{0:HH:mm:ss}", DateTime.Now));
            DateTime vadeTarihi = DateTime.Parse(string.Format("{0:yyyy-MM-dd}", dtpFaturaTarihi.Value) + " " + string.Format("{0:HH:mm:ss}", DateTime.Now));
            try
            {
                conn.Open();
                SqlCeCommand command = new SqlCeCommand(sql, conn);
                SqlCeDataReader dr = command.ExecuteReader();
                while (dr.Read())
                {
                    // These master-level fields are overwritten on every row, so after the loop
                    // they hold the last row's values. The master step therefore uses the last
                    // row's depot, currency, exchange rate, VAT-inclusive flag and payment type.
                    fozelKod = dr["FOZELKOD"].ToString();
                    YetkiKodu = dr["YETKIKODU"].ToString();
                    projeKodu = dr["PROJEKODU"].ToString();
                    mastDepo = dr["DEPOKODU"].ToString();
                    mastHedefDepo = dr["HEDEFDEPO"].ToString();
                    mastPlasiyerKodu = dr["PLASIYERKODU"].ToString();
                    mastOzelKod = dr["OZELKOD"].ToString();
                    mastDovizTipi = dr["DOVIZTIPI"].ToString();
                    dovizTipi = dr["DOVIZTIPI"].ToString();
                    kdvDahilMiText = dr["KDVDAHILMI"].ToString();
                    // The inclusive flag is true only for the text "true" (any case) or "1"; every
                    // other value, including empty, means the price excludes VAT.
                    mastKdvDahilMi = kdvDahilMiText.ToLower() == "true" || kdvDahilMiText == "1";
                    mastOdemeTipi = dr["ODEMETIPI"].ToString();
                    detayMiktari = _float.Parse(dr["MIKTAR2"]);
                    detayDonukCarpan = _float.Parse(dr["FIYAT"]);
                    // Kdv1 holds BIRIMFIYAT and is passed through unchanged, while Kdv2 holds
                    // KDVORANI and is used as a percentage in every VAT step below.
                    Kdv1 = _float.Parse(dr["BIRIMFIYAT"]);
                    Kdv2 = _float.Parse(dr["KDVORANI"]);
                    // A VAT-inclusive price is reduced to its net part before any amount is
                    // computed. For example, 118 at rate 18 becomes 118 / 1.18 = 100.
                    if (mastKdvDahilMi)
                        detayDonukCarpan /= 1f + Kdv2 / 100f;
                    // These three amounts are taken before discounts: net amount, VAT on it, and
                    // their sum. They feed only the pre-discount totals at the end of the loop
                    // body.
                    detayDonukKdv1Tutari = detayDonukCarpan * detayMiktari;
                    detayDonukKdv2Tutari = detayDonukKdv1Tutari * Kdv2 / 100f;
                    detayDonukKdv3Tutari = detayDonukKdv1Tutari + detayDonukKdv2Tutari;
                    detayIsk1 = _float.Parse(dr["ISKONTO1"]);
                    detayIsk2 = _float.Parse(dr["ISKONTO2"]);
                    detayIsk3 = _float.Parse(dr["ISKONTO3"]);
                    detayIsk4 = _float.Parse(dr["ISKONTO4"]);
                    detayIsk5 = _float.Parse(dr["ISKONTOM"]);
                    angDovKur = _float.Parse(dr["DOVIZKURU"]);
                    // A zero rate is replaced with 1 so the currency amount below can always be
                    // divided by it.
                    if (angDovKur == 0f)
                        angDovKur = 1f;
                    // The five discounts cascade, each one taken from what remains after the
                    // previous ones. For example, on 100 with 10 and 5: 10, then 90 × 5% = 4.5,
                    // for 14.5 in total.
                    det_iskonto1 = detayDonukKdv1Tutari * detayIsk1 / 100f;
                    det_iskonto2 = (detayDonukKdv1Tutari - det_iskonto1) * detayIsk2 / 100f;
                    det_iskonto3 = ((detayDonukKdv1Tutari - det_iskonto1) - det_iskonto2) * detayIsk3 / 100f;
                    det_iskonto4 = (((detayDonukKdv1Tutari - det_iskonto1) - det_iskonto2) - det_iskonto3) * detayIsk4 / 100f;
                    det_iskonto5 = ((((detayDonukKdv1Tutari - det_iskonto1) - det_iskonto2) - det_iskonto3) - det_iskonto4) * detayIsk5 / 100f;
                    detayIskontoTutari = det_iskonto1 + det_iskonto2 + det_iskonto3 + det_iskonto4 + det_iskonto5;
                    ToplamSatirIskonto += detayIskontoTutari;
                    detayAraToplami = detayDonukKdv1Tutari - detayIskontoTutari;
                    // VAT is charged on the discounted amount. Continuing the example, 85.5 at 18%
                    // gives 15.39, so the line total is 100.89.
                    detayKdvTutari = detayAraToplami * Kdv2 / 100f;
                    detayTutari = detayAraToplami + detayKdvTutari;
                    // The line total is converted into the row's currency; at rate 2, 100.89
                    // becomes 50.445.
                    angMiktar = detayTutari / angDovKur;
                    // The satir_ variables copy this row's price, unit price, net, VAT and total
                    // for the detail write.
                    satir_detayDonukCarpan = detayDonukCarpan;
                    satir_Kdv1 = Kdv1;
                    satir_detayDonukKdvTutari = detayAraToplami;
                    satir_detayDonukKdvTutari_DovizliCarpan = detayKdvTutari;
                    satir_detayDonukAraToplam = detayTutari;
                    // These running totals are taken after line discounts and are the base for
                    // header discounts. The three sums that follow hold the pre-discount figures.
                    detayDonuk_Toplam_AraToplam += detayAraToplami;
                    detayDonuk_Toplam_Kdv += detayKdvTutari;
                    detayDonuk_Toplam_DovizliGenelToplam += detayTutari;
                    detayDonukAraToplam += detayDonukKdv1Tutari;
                    detayDonukIskontoToplam += detayDonukKdv2Tutari;
                    detayDonukAraToplamTutar += detayDonukKdv3Tutari;
                    string detaySatirTipi = dr["SATIRTIPI"].ToString();
                    string detayStokKodu = dr["STOKKODU"].ToString();
                    string detayMusteriKodu = dr["MUSTERIKODU"].ToString();
                    string detayBirimkodu = dr["BIRIMKODU"].ToString();
                    // Each line's VAT amount goes into the first of the five totals whose rate
                    // exactly equals this row's rate. A rate matching none of them still counts in
                    // detayDonuk_Toplam_Kdv, but in no per-rate total.
                    if (Kdv2 == kdvOrani1)
                        Kdv1Toplam += detayKdvTutari;
                    else if (Kdv2 == kdvOrani2)
                        Kdv2Toplam += detayKdvTutari;
                    else if (Kdv2 == kdvOrani3)
                        Kdv3Toplam += detayKdvTutari;
                    else if (Kdv2 == kdvOrani4)
                        Kdv4Toplam += detayKdvTutari;
                    else if (Kdv2 == kdvOrani5)
                        Kdv5Toplam += detayKdvTutari;
                    string detayFaturaFiyat = dr["IADEFIYAT"].ToString();
                    float detayFaturaFiyatFloat = _float.Parse(detayFaturaFiyat);
                    // This call sits inside the loop, so it runs once for every detail row, each
                    // time with the same arguments.
                    clsEvrakTek.stokharSeriEvrakSiraGuncelle(secilenEvrakSeri, secilenEvrakSira, txtEvrakSeri.Text, txtEvrakSira.Text, cmbDonusecekEvrakTipi.Text, "-1");
                    string detayAciklama = "";
                    // The description is carried over only when chkIkinciBirim is checked;
                    // otherwise it is empty.
                    if (chkIkinciBirim.Checked)
                        detayAciklama = dr["ACIKLAMA"].ToString();
                    string detayMuhasebeKodu = dr["MUHASEBEKODU"].ToString();
                    string detayAnaStokKodu = dr["ANASTOKKODU"].ToString();
                    string detayMasraftaYTam = dr["SEVKMUSTERIKODU"].ToString();
                    string okumaMiktari = dr["OKUMAMIKTARI"].ToString();
                    string kasaMiktari = dr["KASAMIKTARI"].ToString();
                    // Writes the row under the new series and number from the text boxes, keeping
                    // the source series and number as references. detayTick is the row's
                    // zero-based position, and detayMiktari is passed twice.
                    clsEvrakTek.evrakDetayKaydet(tabloDetay, evrakTipi, detaySatirTipi, txtEvrakSeri.Text, txtEvrakSira.Text, detayStokKodu, detayMusteriKodu, baslamaTarihi, sevkTarihi, vadeTarihi, detayMiktari, detayDonukCarpan, Kdv1, detayBirimkodu, detayIsk1, detayIsk2, detayIsk3, detayIsk4, detayIsk5, mastDepo, mastHedefDepo, mastPlasiyerKodu, detayTick, alisSatisTipi, girisCikisTipi, detayFaturaFiyatFloat, Kdv2, detayAraToplami, detayKdvTutari, detayTutari, detayDonukKdv1Tutari, detayDonukKdv2Tutari, detayDonukKdv3Tutari, detayAciklama, secilenEvrakSeri, secilenEvrakSira, evrakTarihi, mastDovizTipi, angDovKur, angMiktar, mastOzelKod, detayMuhasebeKodu, false, true, false, det_iskonto1, det_iskonto2, det_iskonto3, det_iskonto4, det_iskonto5, detayIskontoTutari, DateTime.Now, DateTime.Now, faturaMi, false, detayAnaStokKodu, false, false, mastKdvDahilMi, 0, mastOdemeTipi, 0, normalIade, satir_detayDonukCarpan, satir_Kdv1, satir_detayDonukKdvTutari, satir_detayDonukKdvTutari_DovizliCarpan, satir_detayDonukAraToplam, detayMasraftaYTam, tickSayisi, detayMiktari, detayBirimkodu, 0, dr["OZELKOD"].ToString(), dr["ID"].ToString(), okumaMiktari, kasaMiktari);
                    // After the loop, detayTick equals the number of detail rows written and
                    // becomes the master row count.
                    detayTick++;
                }
                dr.Close();
                dr.Dispose();
                conn.Close();
            }
            catch (SqlCeException ex)
            {
                // The return skips the master phase, so evrakKaydedildiMi is not set to true here
                // and the click handler stops.
                conn.Close();
                clsSistem.sqlExceptionGoster(ex, sql, "Evrak Detay Kaydet", Name);
                return;
            }
            try
            {
                // A for ALIS and B for anything else; this decides which side of the account the
                // grand total is posted to.
                string trBoyutlarMaster = "B";
                if (alisSatisTipi == "ALIS")
                    trBoyutlarMaster = "A";
                else
                    trBoyutlarMaster = "B";
                float Iskonto1 = 0f;
                float Iskonto2 = 0f;
                float Iskonto3 = 0f;
                float mastIskontoTutari1 = 0f;
                float mastIskontoTutari2 = 0f;
                float mastIskontoTutari3 = 0f;
                float mastGenelToplamIskonto = 0f;
                float mastDovizToplam = 0f;
                float cariBorc = 0f;
                float cariAlacak = 0f;
                float cariBakiye = 0f;
                float mastNetTutar = 0f;
                float mastKdvToplami = 0f;
                float mastGenelToplam = 0f;
                float mastKdv1Tutari = 0f;
                float mastKdv2Tutari = 0f;
                float mastKdv3Tutari = 0f;
                float mastKdv4Tutari = 0f;
                float mastKdv5Tutari = 0f;
                float Kdv3Carpan = 1f;
                // sql is reassigned, so error messages from here on show the master query.
                sql = "SELECT * FROM " + tabloKontrolMaster + " WHERE EVRAKSERI=@EVRAKSERI AND EVRAKSIRA=@EVRAKSIRA" +
                    " AND TIPI=@TIPI AND EVRAKTIPI=@EVRAKTIPI AND NORMALIADE=@NORMALIADE";
                try
                {
                    conn.Open();
                    SqlCeCommand commandMaster = new SqlCeCommand(sql, conn);
                    commandMaster.Parameters.AddWithValue("@EVRAKSERI", secilenEvrakSeri ?? "");
                    // Here EVRAKSIRA is matched against the string value, with no cast.
                    commandMaster.Parameters.AddWithValue("@EVRAKSIRA", secilenEvrakSira ?? "");
                    commandMaster.Parameters.AddWithValue("@TIPI", alisSatisTipi ?? "");
                    commandMaster.Parameters.AddWithValue("@EVRAKTIPI", secilenEvrakTipi ?? "");
                    commandMaster.Parameters.AddWithValue("@NORMALIADE", normalIade ?? "");
                    SqlCeDataReader drMaster = commandMaster.ExecuteReader();
                    // Only the first matching master row is used. When none matches, both master
                    // writes are skipped, while the steps after this block still run.
                    if (drMaster.Read())
                    {
                        Iskonto1 = _float.Parse(drMaster["ISKONTO1"].ToString());
                        Iskonto2 = _float.Parse(drMaster["ISKONTO2"].ToString());
                        Iskonto3 = _float.Parse(drMaster["ISKONTO3"].ToString());
                        // Up to three header discounts cascade on the post-line-discount subtotal.
                        // For example, 1000 with 10 and 5 gives 100, then 900 × 5% = 45, so the
                        // net amount is 855.
                        mastIskontoTutari1 = detayDonuk_Toplam_AraToplam * Iskonto1 / 100f;
                        mastIskontoTutari2 = (detayDonuk_Toplam_AraToplam - mastIskontoTutari1) * Iskonto2 / 100f;
                        mastIskontoTutari3 = ((detayDonuk_Toplam_AraToplam - mastIskontoTutari1) - mastIskontoTutari2) * Iskonto3 / 100f;
                        mastGenelToplamIskonto = (mastIskontoTutari1 + mastIskontoTutari2) + mastIskontoTutari3;
                        mastNetTutar = detayDonuk_Toplam_AraToplam - mastGenelToplamIskonto;
                        try
                        {
                            // The ratio of net to subtotal spreads the header discount over VAT
                            // and totals. With 855/1000 = 0.855, a VAT of 180 becomes 153.9. A
                            // zero subtotal uses 1.
                            Kdv3Carpan = detayDonuk_Toplam_AraToplam != 0f ? mastNetTutar / detayDonuk_Toplam_AraToplam : 1f;
                        }
                        catch
                        {
                            Kdv3Carpan = 1f;
                        }
                        mastKdvToplami = detayDonuk_Toplam_Kdv * Kdv3Carpan;
                        mastGenelToplam = detayDonuk_Toplam_DovizliGenelToplam * Kdv3Carpan;
                        mastKdv1Tutari = Kdv1Toplam * Kdv3Carpan;
                        mastKdv2Tutari = Kdv2Toplam * Kdv3Carpan;
                        mastKdv3Tutari = Kdv3Toplam * Kdv3Carpan;
                        mastKdv4Tutari = Kdv4Toplam * Kdv3Carpan;
                        mastKdv5Tutari = Kdv5Toplam * Kdv3Carpan;
                        // The master row count equals the number of detail rows written in phase
                        // one.
                        int mastSatirSayisi = detayTick;
                        int mastDovEviz = 0;
                        int mastKdvDahil = 0;
                        // Same rule as the detail flag, applied to the last detail row's text.
                        if (kdvDahilMiText.ToLower() == "true" || kdvDahilMiText == "1")
                            mastKdvDahil = 1;
                        else
                            mastKdvDahil = 0;
                        string mastEnlem = "0";
                        string mastBoylam = "0";
                        // Coordinates are sent only when navigasyonVarmi reads EVET (in any case);
                        // otherwise both are "0".
                        if (frmGiris.navigasyonVarmi.ToUpper() == "EVET")
                        {
                            mastEnlem = frmGiris.enlem;
                            mastBoylam = frmGiris.boylam;
                        }
                        // Only for FATURAMASTER, mastDovEviz is 1, a copy of the master is also
                        // written to IRSALIYEMASTER with the same figures, and an account entry is
                        // posted before the main master write. A puts the grand total in
                        // cariAlacak, and B puts it in cariBorc.
                        if (tabloMaster == "FATURAMASTER")
                        {
                            mastDovEviz = 1;
                            if (trBoyutlarMaster == "A")
                                cariAlacak = mastGenelToplam;
                            else if (trBoyutlarMaster == "B")
                                cariBorc = mastGenelToplam;
                            clsEvrakTek.evrakMasterKaydet("IRSALIYEMASTER", tabloDetay, txtEvrakSeri.Text, txtEvrakSira.Text, alisSatisTipi, trBoyutlarMaster, evrakTipi, 0f, secilenMusteriKodu, normalIade, detayDonukAraToplam, detayDonukIskontoToplam, detayDonukAraToplamTutar, detayDonuk_Toplam_AraToplam, detayDonuk_Toplam_Kdv, detayDonuk_Toplam_DovizliGenelToplam, mastNetTutar, mastKdvToplami, mastGenelToplam, Iskonto1, Iskonto2, Iskonto3, mastIskontoTutari1, mastIskontoTutari2, mastIskontoTutari3, ToplamSatirIskonto, mastDovizToplam, mastGenelToplamIskonto, dovizTipi, angDovKur, baslamaTarihi, vadeTarihi, sevkTarihi, drMaster["ACIKLAMA"].ToString(), kdvOrani1, mastKdv1Tutari, kdvOrani2, mastKdv2Tutari, kdvOrani3, mastKdv3Tutari, kdvOrani4, mastKdv4Tutari, kdvOrani5, mastKdv5Tutari, mastPlasiyerKodu, mastDepo, mastOdemeTipi, fozelKod, secilenEvrakSeri, secilenEvrakSira, evrakTarihi, false, false, clsIslemler.timeStamp(DateTime.Now), mastKdvDahil, mastSatirSayisi, mastDovEviz, secilenMusteriKodu, satirSay, secilenEvrakTipi, YetkiKodu, projeKodu, mastEnlem, mastBoylam);
                            // The account currency amount is the posted grand total after header
                            // discounts, divided by the last line's exchange rate.
                            clsEvrakTek.chKaydet(secilenMusteriKodu, baslamaTarihi, 
                                vadeTarihi, txtEvrakSeri.Text + "-" + txtEvrakSira.Text, alisSatisTipi, cariBorc, 
                                cariAlacak, cariBakiye, trBoyutlarMaster, 1f, mastPlasiyerKodu, 
                                dovizTipi, angDovKur, mastGenelToplam / angDovKur, 0, 0, 
                                txtEvrakSeri.Text, txtEvrakSira.Text, "", "", 0,
                                mastOzelKod, "", "", "", "", 
                                vadeTarihi, "", "", 0, evrakTipi, mastEnlem, mastBoylam,
                                txtEvrakSeri.Text, txtEvrakSira.Text, normalIade);
                        }
                        // Writes the master to tabloMaster for every document type once a control
                        // master row was found.
                        clsEvrakTek.evrakMasterKaydet(tabloMaster, tabloDetay, txtEvrakSeri.Text, txtEvrakSira.Text, alisSatisTipi, trBoyutlarMaster, evrakTipi, 0f, secilenMusteriKodu, normalIade, detayDonukAraToplam, detayDonukIskontoToplam, detayDonukAraToplamTutar, detayDonuk_Toplam_AraToplam, detayDonuk_Toplam_Kdv, detayDonuk_Toplam_DovizliGenelToplam, mastNetTutar, mastKdvToplami, mastGenelToplam, Iskonto1, Iskonto2, Iskonto3, mastIskontoTutari1, mastIskontoTutari2, mastIskontoTutari3, ToplamSatirIskonto, mastDovizToplam, mastGenelToplamIskonto, dovizTipi, angDovKur, baslamaTarihi, vadeTarihi, sevkTarihi, drMaster["ACIKLAMA"].ToString(), kdvOrani1, mastKdv1Tutari, kdvOrani2, mastKdv2Tutari, kdvOrani3, mastKdv3Tutari, kdvOrani4, mastKdv4Tutari, kdvOrani5, mastKdv5Tutari, mastPlasiyerKodu, mastDepo, mastOdemeTipi, fozelKod, secilenEvrakSeri, secilenEvrakSira, evrakTarihi, false, false, clsIslemler.timeStamp(DateTime.Now), mastKdvDahil, mastSatirSayisi, mastDovEviz, secilenMusteriKodu, satirSay, secilenEvrakTipi, YetkiKodu, projeKodu, mastEnlem, mastBoylam);
                    }
                    drMaster.Close();
                    drMaster.Dispose();
                    conn.Close();
                    // The flag is set only after the reader and connection are closed without an
                    // SQL error.
                    evrakKaydedildiMi = true;
                    MessageBox.Show("Evrak Kaydedildi!", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                catch (SqlCeException ex)
                {
                    conn.Close();
                    // An SQL error here leaves evrakKaydedildiMi unchanged, so the click handler
                    // restores the button and stops.
                    clsSistem.sqlExceptionGoster(ex, sql, "Kontrollü mal sevkiyatı", Name);
                }
            }
            catch (SqlCeException ex)
            {
                clsSistem.sqlExceptionGoster(ex, sql, "Kontrollü mal sevkiyatı", Name);
            }
        }

        /// <summary>
        /// Loads a template's layout limits by name from the connection in
        /// frmGiris.ceConnStringNorvelia. If no row matches, the six fields keep their previous
        /// values. Any exception is swallowed, so fields assigned before a bad value stay set.
        /// </summary>
        private void sablonBilgisiYukle(string sablonAdi)
        {
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringNorvelia);
            try
            {
                conn.Open();
                string sql = "SELECT * FROM SABLONMASTER WHERE SABLONADI=@SABLONADI";
                SqlCeCommand command = new SqlCeCommand(sql, conn);
                command.Parameters.AddWithValue("@SABLONADI", sablonAdi ?? "");
                SqlCeDataReader getData = command.ExecuteReader();
                if (getData.Read())
                {
                    maxSatir = int.Parse(getData["MAXSATIR"].ToString());
                    maxStun = int.Parse(getData["MAXSTUN"].ToString());
                    maxKacKalem = int.Parse(getData["MAXKALEM"].ToString());
                    uzunKarakterSayisi = int.Parse(getData["ENUZUN"].ToString());
                    kisaKarakterSayisi = int.Parse(getData["ENKISA"].ToString());
                    ilkSayfaBoslugu = int.Parse(getData["ILKSAYFABOSLUGU"].ToString());
                }
                conn.Close();
            }
            catch { conn.Close(); }
        }

        /// <summary>
        /// Fills the given combo with template names for this master and detail table pair, in
        /// descending name order, and selects the first one. The items are cleared only after the
        /// query has run, so a failure while opening or executing leaves the old list in place.
        /// </summary>
        private void sablonListele(ComboBox cmbSablon_comboBox, string gelenTabloMaster, string gelenTabloDetay)
        {
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringNorvelia);
            try
            {
                conn.Open();
                string sql = "SELECT * FROM SABLONMASTER WHERE TABLOMASTERADI=@TABLOMASTERADI AND TABLOADI=@TABLOADI" +
                    " ORDER BY SABLONADI DESC";
                SqlCeCommand command = new SqlCeCommand(sql, conn);
                command.Parameters.AddWithValue("@TABLOMASTERADI", gelenTabloMaster ?? "");
                command.Parameters.AddWithValue("@TABLOADI", gelenTabloDetay ?? "");
                SqlCeDataReader getData = command.ExecuteReader();
                cmbSablon_comboBox.Items.Clear();
                while (getData.Read())
                    cmbSablon_comboBox.Items.Add(getData["SABLONADI"].ToString());
                if (cmbSablon_comboBox.Items.Count > 0)
                    cmbSablon_comboBox.SelectedIndex = 0;
                getData.Close();
                getData.Dispose();
                conn.Close();
            }
            catch { conn.Close(); }
        }

        /// <summary>
        /// Both ports are always listed. Port one is chosen only for normal sales invoices and
        /// waybills, and port two for every other combination.
        /// </summary>
        private void yaziciBilgileriniYukle()
        {
            cmbComPort.Items.Clear();
            cmbComPort.Items.Add(frmGiris.blueToothPort);
            cmbComPort.Items.Add(frmGiris.blueToothPort2);
            if (alisSatisTipi == "SATIS" && normalIade == "NORMAL")
            {
                if (evrakTipi == "FATURA" || evrakTipi == "IRSALIYE")
                    cmbComPort.Text = frmGiris.blueToothPort;
                else
                    cmbComPort.Text = frmGiris.blueToothPort2;
            }
            else
                cmbComPort.Text = frmGiris.blueToothPort2;
            // Must run before sablonBilgisiYukle: listing selects index 0, so cmbSablon.Text holds
            // the first template name when the layout is loaded.
            sablonListele(cmbSablon, tabloMaster, tabloDetay);
            sablonBilgisiYukle(cmbSablon.Text);
        }

        /// <summary>
        /// An empty series turns the box red and takes focus back. Nothing in this handler resets
        /// the color once text is entered.
        /// </summary>
        private void txtEvrakSeri_LostFocus(object sender, EventArgs e)
        {
            if (txtEvrakSeri.Text == "")
            {
                txtEvrakSeri.BackColor = Color.Red;
                txtEvrakSeri.Focus();
            }
        }
    }
}
