/*
 * Fills and runs the collection (tahsilat) screen for one customer. The header labels come from
 * the customer record and the computed balance. The receipt serial/sequence, the combo lists from
 * the company SQL CE database and the rows already saved on this receipt are loaded next.
 * tahsilatListele always filters on the current serial and sequence text boxes, so it runs last on
 * load and again after a delete or a serial change. Each paired combo (cash box code/name, special
 * code code/description) is filled in the same row order, and the pairs stay aligned by copying
 * SelectedIndex across. The collection type decides the cash box through kasaSec, which needs
 * cmbKasaKodu already filled by tahsilatKasaKoduDoldur.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlServerCe;


namespace TorbeLix
{
    public partial class frmTahsilat : Form
    {
        /// <summary>
        /// Müşteri başlığı, makbuz numarası, döviz, kasa ve özel kod listeleri, yazıcı seçimi ve bu
        /// makbuzdaki tahsilatların listesi.
        /// </summary>
        private void frmTahsilat_Load(object sender, EventArgs e)
        {
            // Clears the collection flag and the current collection ID so every load starts from
            // zero; txtTahsilatID is set to "0" further down to match.
            tahsilatAlindimi = false;
            tahsilatID = 0;

            Musteri.BaslangicDegerleriniYukle();
            Musteri.MusteriBilgileriYukle(musteriKodu);
            // An empty customer currency falls back to "TL". dovizBilgileri[0] then serves as the
            // suffix of the risk and balance labels and as the value looked up in cmbDovizTipleri.
            dovizBilgileri[0] = Musteri.DOVIZTURU != "" ? Musteri.DOVIZTURU : "TL";
            lblMusteriKodu.Text = musteriKodu;
            lblMusteriUnvan.Text = Musteri.UNVAN;
            lblMusteriAdres.Text = Musteri.ADRES + " " + Musteri.ILCE + "/" + Musteri.IL;
            lblUstVergiDairesiVergiNo.Text = Musteri.VERGIDAIRESI + " / " + Musteri.VERGINUMARASI;
            // The "#,##0.00" pattern groups thousands and keeps two decimals, e.g. 12345.6 gives
            // 12,345.60, with separators taken from the current culture.
            lblUstRisk.Text = String.Format("{0:#,##0.00}", Musteri.RISKSINIRI) + " " + dovizBilgileri[0];
            // Kaydetme bu etiketi gün sayısı olarak int.Parse ile okur.
            lblUstOdemeVadesi.Text = ((int)Musteri.ORTALAMAVADE).ToString();
            lblUstBakiye.Text = String.Format("{0:#,##0.00}", clsEvrakTek.bakiyeHesapla(musteriKodu)) + " " + dovizBilgileri[0];
            lblDovizTipi.Text = dovizBilgileri[0];

            // The chosen letter is also the code preselected in cmbOzelKodKodu after the special
            // codes are read.
            fisNoOzelKodu = ozelKodKullan ? "G" : "R";
            // evrakNumarasiYukleTahsilat fills evrakBilgileriTahsilat, whose first two entries are
            // read right after as serial and sequence.
            evrakNumarasiYukleTahsilat();
            txtEvrakSeri.Text = evrakBilgileriTahsilat[0];
            txtEvrakSira.Text = evrakBilgileriTahsilat[1];

            dtpIslemTarihi.Value = DateTime.Today;
            dtpTahsilatVadeTarihi.Value = DateTime.Today;
            txtTahsilatID.Text = "0";
            // Only a positive faturaTutari prefills the amount, with two decimals, e.g. 150.5
            // becomes 150.50; otherwise the box keeps its current text.
            if (faturaTutari > 0)
            {
                txtTahsilatTutar.Text = String.Format("{0:0.00}", faturaTutari);
            }

            // Tasarımdaki öğeler tahsilat tipleridir; döviz kodları DOVIZLER'den gelir.
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            // One connection serves both reads; each reader is closed before the next command runs
            // on it.
            conn.Open();
            cmbDovizTipleri.Items.Clear();
            SqlCeDataReader dr = new SqlCeCommand("SELECT KODU FROM DOVIZLER", conn).ExecuteReader();
            while (dr.Read())
            {
                cmbDovizTipleri.Items.Add(dr["KODU"].ToString());
            }
            dr.Close();
            cmbOzelKodKodu.Items.Clear();
            cmbOzelKod.Items.Clear();
            // Codes and descriptions are added from the same row, so index i means the same
            // special code in both combos.
            dr = new SqlCeCommand("SELECT KOD,ACIKLAMA FROM OZELKODLAR WHERE MODULKODU='FATURA'", conn).ExecuteReader();
            while (dr.Read())
            {
                cmbOzelKodKodu.Items.Add(dr["KOD"].ToString());
                cmbOzelKod.Items.Add(dr["ACIKLAMA"].ToString());
            }
            dr.Close();
            conn.Close();
            // IndexOf returns -1 for a value not in the list, and a SelectedIndex of -1 leaves the
            // combo with no selection.
            cmbOzelKodKodu.SelectedIndex = cmbOzelKodKodu.Items.IndexOf(fisNoOzelKodu);
            cmbDovizTipleri.SelectedIndex = cmbDovizTipleri.Items.IndexOf(dovizBilgileri[0]);
            cmbTahsilatTipi.SelectedIndex = 0;

            // Marks the radio button of the configured second printer; any other printer type
            // leaves the radios as designed.
            switch (PlasiyerBilgileri.yazici2)
            {
                case PlasiyerBilgileri.yaziciTipleri.ADP400: radioAdp400.Checked = true; break;
                case PlasiyerBilgileri.yaziciTipleri.JOLIMARK: radioJoliMark.Checked = true; break;
                case PlasiyerBilgileri.yaziciTipleri.PIDION1300: radioPidion.Checked = true; break;
                case PlasiyerBilgileri.yaziciTipleri.QSPRINTER: radioQSPRINTER.Checked = true; break;
                case PlasiyerBilgileri.yaziciTipleri.ARGOX3230B: radioArgox.Checked = true; break;
                case PlasiyerBilgileri.yaziciTipleri.EPSONTMU295: radioEPSONTMU295.Checked = true; break;
                case PlasiyerBilgileri.yaziciTipleri.WOOSIM: radioWoosim.Checked = true; break;
                case PlasiyerBilgileri.yaziciTipleri.EPSONLX300: radioEpson.Checked = true; break;
            }

            // Runs after the serial and sequence boxes are filled, because the query reads its
            // receipt filter from them.
            tahsilatListele(musteriKodu);
        }

        /// <summary>
        /// Bu makbuzdaki (seri/sıra kutularındaki) tahsilatlar, sütun sırası: ID, seri, sıra, tipi,
        /// tutar, vade, müşteri, portföy no, hareket türü.
        /// </summary>
        private void tahsilatListele(string musteriKodu)
        {
            lvListeTahsilat.Items.Clear();
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            conn.Open();
            // ALACAK is shown as the collected amount, and ACIKLAMA fills the type column that the
            // delete handler later passes on.
            SqlCeCommand cmd = new SqlCeCommand("SELECT ID,EVRAKSERI,EVRAKSIRANO,ACIKLAMA,ALACAK,VADETARIHI,MUSTERIKODU,PORTFOYNO,HAREKETTURU FROM CARIHAREKETLER WHERE EVRAKTIPI='TAHSILAT' AND MUSTERIKODU=@musteriKodu AND EVRAKSERI=@evrakSeri AND EVRAKSIRANO=@evrakSira", conn);
            cmd.Parameters.AddWithValue("@musteriKodu", musteriKodu ?? "");
            cmd.Parameters.AddWithValue("@evrakSeri", txtEvrakSeri.Text);
            cmd.Parameters.AddWithValue("@evrakSira", txtEvrakSira.Text);
            SqlCeDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                ListViewItem lvi = new ListViewItem(dr["ID"].ToString());
                lvi.SubItems.Add(dr["EVRAKSERI"].ToString());
                lvi.SubItems.Add(dr["EVRAKSIRANO"].ToString());
                lvi.SubItems.Add(dr["ACIKLAMA"].ToString());
                // Amounts get two decimals and due dates day.month.year, so the list shows the
                // same text the form uses elsewhere.
                lvi.SubItems.Add(String.Format("{0:0.00}", dr["ALACAK"]));
                lvi.SubItems.Add(String.Format("{0:dd.MM.yyyy}", dr["VADETARIHI"]));
                lvi.SubItems.Add(dr["MUSTERIKODU"].ToString());
                lvi.SubItems.Add(dr["PORTFOYNO"].ToString());
                lvi.SubItems.Add(dr["HAREKETTURU"].ToString());
                lvListeTahsilat.Items.Add(lvi);
            }
            dr.Close();
            conn.Close();
        }

        private void btnTahsilatSil_Click(object sender, EventArgs e)
        {
            // Without a selected row nothing happens, not even a refresh.
            if (lvListeTahsilat.SelectedItems.Count == 0)
            {
                return;
            }
            ListViewItem secili = lvListeTahsilat.SelectedItems[0];
            if (MessageBox.Show("Seçili tahsilat silinsin mi ?", "Tahsilat Sil", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // Subitems 1, 2 and 3 are serial, sequence and ACIKLAMA in the column order built
                // by tahsilatListele; ACIKLAMA goes to chSil together with the fixed type
                // "TAHSILAT".
                clsEvrakTek.chSil(secili.SubItems[1].Text, secili.SubItems[2].Text, "TAHSILAT", secili.SubItems[3].Text);
            }
            // The list, the balance and the ID box are refreshed even when the user answers No.
            tahsilatListele(musteriKodu);
            lblUstBakiye.Text = String.Format("{0:#,##0.00}", clsEvrakTek.bakiyeHesapla(musteriKodu)) + " " + dovizBilgileri[0];
            txtTahsilatID.Text = "0";
        }

        private void btnTahsilatYazdir_Click(object sender, EventArgs e)
        {
            // The button stays disabled and the wait cursor stays on for the whole tahsilatYaz
            // call, so a second tap cannot start another print.
            btnTahsilatYazdir.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            tahsilatYaz();
            Cursor.Current = Cursors.Default;
            btnTahsilatYazdir.Enabled = true;
        }

        /// <summary>
        /// Seçilen dövizin kasaları (KASAKODLARI), kodlar ve adlar aynı sırada.
        /// </summary>
        private void tahsilatKasaKoduDoldur(string dovizTipi)
        {
            // Both cash combos are cleared and refilled from the same rows so their indexes stay
            // paired.
            cmbKasaKodu.Items.Clear();
            cmbKasaAdi.Items.Clear();
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            conn.Open();
            SqlCeCommand cmd = new SqlCeCommand("SELECT KASAKODU,KASAADI FROM KASAKODLARI WHERE DOVIZKODU=@dovizTipi", conn);
            cmd.Parameters.AddWithValue("@dovizTipi", dovizTipi ?? "");
            SqlCeDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                cmbKasaKodu.Items.Add(dr["KASAKODU"].ToString());
                cmbKasaAdi.Items.Add(dr["KASAADI"].ToString());
            }
            dr.Close();
            conn.Close();
            // After a refill, the cash box configured for the current collection type is selected
            // again.
            kasaSec();
        }

        /// <summary>
        /// Tahsilat tipinin plasiyer kartındaki kasası seçilir.
        /// </summary>
        private void kasaSec()
        {
            // The cash-box code is the fallback for any type text not matched below.
            string kasaKodu = PlasiyerBilgileri.nakitKasaKodu;
            if (cmbTahsilatTipi.Text == "KREDIKARTI")
            {
                kasaKodu = PlasiyerBilgileri.krediKartiKasaKodu;
            }
            else if (cmbTahsilatTipi.Text == "CEK")
            {
                kasaKodu = PlasiyerBilgileri.cekKasaKodu;
            }
            else if (cmbTahsilatTipi.Text == "SENET")
            {
                kasaKodu = PlasiyerBilgileri.senetKasaKodu;
            }
            else if (cmbTahsilatTipi.Text == "DIGER")
            {
                kasaKodu = PlasiyerBilgileri.digerKasaKodu;
            }
            // If the configured box does not belong to the selected currency, IndexOf gives -1 and
            // nothing is selected.
            cmbKasaKodu.SelectedIndex = cmbKasaKodu.Items.IndexOf(kasaKodu);
        }

        private void cmbKasaKodu_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Copying the index works only because both combos were filled in the same row order.
            cmbKasaAdi.SelectedIndex = cmbKasaKodu.SelectedIndex;
        }

        private void cmbKasaAdi_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbKasaKodu.SelectedIndex = cmbKasaAdi.SelectedIndex;
        }

        private void cmbOzelKodKodu_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbOzelKod.SelectedIndex = cmbOzelKodKodu.SelectedIndex;
        }

        private void cmbOzelKod_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbOzelKodKodu.SelectedIndex = cmbOzelKod.SelectedIndex;
        }

        /// <summary>
        /// Tipin kasası seçilir; çek ve senet bir portföy numarası alır ve detay sekmesine geçilir,
        /// nakit ve kredi kartında çek bilgileri boşalır, vade bugündür.
        /// </summary>
        private void cmbTahsilatTipi_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cash box is chosen first, for every type.
            kasaSec();
            if (cmbTahsilatTipi.Text == "CEK" || cmbTahsilatTipi.Text == "SENET")
            {
                // Cheque and note types get a portfolio number from sonPortFoyNo, and tab 1 opens
                // for their details.
                txtPortfoyNo.Text = clsEvraklar.sonPortFoyNo().ToString();
                tcTahsilat.SelectedIndex = 1;
            }
            else
            {
                // Any other type resets the portfolio number to 0, clears the cheque fields and
                // sets the due date back to today.
                txtPortfoyNo.Text = "0";
                txtTahsilatBanka.Text = "";
                txtTahsilatSube.Text = "";
                txtTahsilatHesapNo.Text = "";
                txtTahsilatCekNo.Text = "";
                txtKesideEden.Text = "";
                dtpTahsilatVadeTarihi.Value = DateTime.Today;
            }
            // The note print button is shown only for SENET.
            btnSenetYazdir.Visible = cmbTahsilatTipi.Text == "SENET";
        }

        private void txtEvrakSeri_TextChanged(object sender, EventArgs e)
        {
            // Keeps evrakBilgileriTahsilat in step with the box and lists the collections of the
            // new serial at once.
            evrakBilgileriTahsilat[0] = txtEvrakSeri.Text;
            tahsilatListele(musteriKodu);
        }

        private void klavyeAc(object sender, EventArgs e)
        {
            // The keyboard control changes only when the login setting allows it; otherwise it is
            // left as it is.
            if (frmGiris.klavyeDurumu)
            {
                klavye.Enabled = true;
            }
        }

        private void klavyeKapat(object sender, EventArgs e)
        {
            if (frmGiris.klavyeDurumu)
            {
                klavye.Enabled = false;
            }
        }

        /// <summary>
        /// Metni tam genislik karaktere getirir: uzunsa keser, kısaysa "basina" ile başına (sağa
        /// dayalı), "sonuna" ile sonuna (sola dayalı) boşluk ekler.
        /// </summary>
        private string yazBak(string metin, int genislik, string yer)
        {
            // A null text counts as empty, so the result is all spaces.
            metin = metin ?? "";
            // Text of the exact width or longer is cut to the width, e.g. "ABCDEF" at width 4
            // gives "ABCD".
            if (metin.Length >= genislik)
            {
                return metin.Substring(0, genislik);
            }
            // With width 5, "ABC" and "basina" give two spaces then ABC. Any other yer value pads
            // at the end, giving ABC then two spaces.
            return yer == "basina" ? bosluk(genislik - metin.Length) + metin : metin + bosluk(genislik - metin.Length);
        }

        private string bosluk(int sayi)
        {
            // The padding itself comes from clsEvrakTek.bosluk.
            return clsEvrakTek.bosluk(sayi);
        }
    }
}
