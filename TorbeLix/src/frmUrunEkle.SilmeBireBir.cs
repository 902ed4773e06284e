using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Data;
#if APP05
using TeklifApp05.Kaynaklar.Dtmenler;
using TeklifApp05.Properties;
using TeklifApp05.Kaynaklar.Siniflar;
using TeklifApp05.Kaynaklar.Vtabanlari;
using TeklifApp05.Kaynaklar.Hatalar;
using TeklifApp05.Kaynaklar.Kontroller;
using TeklifApp05.Kaynaklar.Vtabanlari;
#endif

#if APP06
using SiparisApp06.Kaynaklar.Dtmenler;
using SiparisApp06.Properties;
using SiparisApp06.Kaynaklar.Siniflar;
using SiparisApp06.Kaynaklar.Vtabanlari;
using SiparisApp06.Kaynaklar.Hatalar;
using SiparisApp06.Kaynaklar.Kontroller;
#endif

#if APP21
using Yururuyen.Kaynaklar.Dtmenler;
using Yururuyen.Properties;
using Yururuyen.Kaynaklar.Siniflar;
using Yururuyen.Kaynaklar.Vtabanlari;
using Yururuyen.Kaynaklar.Hatalar;
using Yururuyen.Kaynaklar.Kontroller;
using System.Drawing.Printing;
using System.Drawing.Imaging;
#endif

namespace TorbeLix
{
    public partial class frmUrunEkle : System.Windows.Forms.Form
    {
        private float aracStokMiktari(string stokKodu, string birimKodu, string depoKodu)
        {
            float bakiye = 0, paydaPaySonuc = 0;
            SqlCeConnection myReadConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);

            try
            {
                myReadConnection.Open();
                SqlCeCommand myReadcmd;
                SqlCeDataReader readerGonder;
                myReadcmd = new SqlCeCommand("SELECT PAY, PAYDA FROM BIRIMLER WHERE BIRIMKODU=@BIRIMKODU AND STOKKODU=@STOKKODU", myReadConnection);
                myReadcmd.Parameters.AddWithValue("@BIRIMKODU", birimKodu ?? "");
                myReadcmd.Parameters.AddWithValue("@STOKKODU", stokKodu ?? "");
                readerGonder = myReadcmd.ExecuteReader();
                if (readerGonder.Read())
                {
                    try
                    {
                        paydaPaySonuc = float.Parse(readerGonder["PAYDA"].ToString()) / float.Parse(readerGonder["PAY"].ToString());
                    }
                    catch { }
                }
                readerGonder.Close();
                myReadcmd = new SqlCeCommand("SELECT MIKTAR FROM ARACSTOK WHERE STOKKODU=@STOKKODU AND  DEPOKODU=@DEPOKODU", myReadConnection);
                myReadcmd.Parameters.AddWithValue("@STOKKODU", stokKodu ?? "");
                myReadcmd.Parameters.AddWithValue("@DEPOKODU", depoKodu ?? "");
                readerGonder = myReadcmd.ExecuteReader();
                if (readerGonder.Read())
                {
                    bakiye = float.Parse(readerGonder["MIKTAR"].ToString());
                }
                readerGonder.Close();
                myReadConnection.Close();
            }
            catch
            {
                myReadConnection.Close();
                MessageBox.Show("Veritabanına erişilemedi!\nİşleminiz yanlış yapılıyor olabilir.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            return bakiye;
        }

        private void btnSil_Click_1(object sender, EventArgs e)
        {
            if (dgSepet.VisibleRowCount > 0)
            {
                int seciliSatir = dgSepet.CurrentCell.RowNumber;
                string secilenKampanyaliSatir = dgSepet[seciliSatir, 1].ToString();
                string secilenStokID = dgSepet[seciliSatir, 0].ToString();
                if (MessageBox.Show("Seçili ürünü silmek istediğinizden eminmisiniz ?", "Ürün Sil", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    foreach (DataRow satirStokHar in ds.Tables["STOKHAR"].Rows)
                    {
                        string stSIRANO = satirStokHar["SIRANO"].ToString();
                        if (satirStokHar["ID"].ToString() == secilenStokID)
                        {
                            satirStokHar.Delete();
                            foreach (DataRow satirKampanyaliStoklar in ds.Tables["STOKHAR_KAMPANYA"].Rows)
                            {
                                string stACIKLAMA = satirKampanyaliStoklar["ACIKLAMA"].ToString();
                                if (stACIKLAMA.IndexOf(';') != -1)
                                {
                                    string[] kampArrayStoklar = stACIKLAMA.Split(';');
                                    if (kampArrayStoklar[1] == stSIRANO && kampArrayStoklar[2] == secilenKampanyaliSatir)
                                    {
                                        satirKampanyaliStoklar.Delete();
                                        break;
                                    }
                                }


                            }
                            break;
                        }
                    }
                    ds.Tables["STOKHAR_KAMPANYA"].AcceptChanges();
                    ds.Tables["STOKHAR"].AcceptChanges();
                    if (dgSepet.VisibleRowCount > 0)
                    {
                        ustBilgiKilitDurumu(true);
                    }
                    else
                    {
                        ustBilgiKilitDurumu(false);
                    }
                }
            }
            txtStokAra.Focus();
        }

        private void btnDuzenle2_Click_1(object sender, EventArgs e)
        {
            tcUrun.SelectedIndex = 0;
            btnDuzenle_Click_1(sender, e);
        }

        private void btnSil2_Click_1(object sender, EventArgs e)
        {
            tcUrun.SelectedIndex = 0;
            btnSil_Click_1(sender, e);
        }

        private void txtBireBirBarkod1_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (txtBireBirBarkod1.Text == "")
                return;
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
            {
                barkodStokDoldur(txtBireBirBarkod1.Text, 1);
            }
        }


        private bool barkodStokDoldur(string okutulanBarkod, int siraNumarasi)
        {
            bool sonuc = false;
            string key = "";
            string eankod = "";
            string miktar = "";
            string aa = "1";
            float miktarf = 1.0f;
            key = okutulanBarkod;
            eankod = okutulanBarkod;
            if (okutulanBarkod.Length > 7)
            {
                aa = key.Substring(0, 2);
                if (aa == "20" || aa == "21" || aa == "22" || aa == "23" || aa == "24" || aa == "25" || aa == "26" || aa == "27" || aa == "28" || aa == "29")
                {
                    eankod = key.Substring(0, 7);
                    try
                    {
                        miktar = key.Substring(7, 5);
                    }
                    catch
                    {
                        miktar = key.Substring(7, key.Length - 7);
                    }
                    miktarf = _float.Parse(miktar) / 1000;

                }
                else
                {
                    miktarf = 1.0f;
                }
            }
            SqlCeConnection myReadConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);

            string Query = "";
            bool sorunVarMi = false;

            try
            {
                myReadConnection.Open();

                Query = "SELECT * FROM BARKODLAR WHERE BARKOD=@BARKOD";
                SqlCeCommand myReadcmd = new SqlCeCommand(Query, myReadConnection);
                myReadcmd.Parameters.AddWithValue("@BARKOD", eankod ?? "");
                SqlCeDataReader readerRead = myReadcmd.ExecuteReader();

                if (readerRead.Read())
                {
                    if (ilkOkutulanStokKodu == "" && siraNumarasi == 1)
                    {
                        ilkOkutulanStokKodu = readerRead["STOKKODU"].ToString();
                        ilkOkutulanBirimKodu = readerRead["BIRIMADI"].ToString();
                        lblBireBirStokKodu1.Text = ilkOkutulanStokKodu;
                        lblBireBirStokAdi1.Text = readerRead["STOKADI"].ToString();
                    }
                    else if (ilkOkutulanStokKodu != "" && ilkOkutulanStokKodu != readerRead["STOKKODU"].ToString() && siraNumarasi == 1)
                    {
                        sorunVarMi = true;
                        MessageBox.Show("İlk Okutulan Ürün ile bu ürün aynı olmalıdır.");
                    }

                    // iikinci barkod girilecek ise
                    if (ikinciOkutulanStokKodu == "" && siraNumarasi == 2 && ilkOkutulanStokKodu == readerRead["STOKKODU"].ToString())
                    {
                        sorunVarMi=false;
                        ikinciOkutulanStokKodu = readerRead["STOKKODU"].ToString();
                        lblBireBirStokKodu2.Text = readerRead["STOKKODU"].ToString();
                        lblBireBirStokAdi2.Text = readerRead["STOKADI"].ToString();
                    }
                    else if (ilkOkutulanStokKodu != readerRead["STOKKODU"].ToString() && siraNumarasi == 2)
                    {
                        sorunVarMi = true;
                        txtBireBirBarkod2.Text = "";
                        MessageBox.Show("İlk Okutulan Ürün ile bu ürün aynı olmalıdır.");
                    }

                    if (siraNumarasi == 1 && !sorunVarMi)
                    {
                        lblBireBirMiktar1.Text = (float.Parse(lblBireBirMiktar1.Text) + miktarf).ToString();
                    }
                    
                    else if (siraNumarasi ==2 && !sorunVarMi)
                    {
                        lblBireBirMiktar2.Text = (float.Parse(lblBireBirMiktar2.Text) + miktarf).ToString();
                    }
                    sonuc = true;
                    if (siraNumarasi == 1)
                    {
                        txtBireBirBarkod1.Text = "";
                        txtBireBirBarkod1.Focus();
                        txtBireBirBarkod1.SelectAll();
                        txtBireBirBarkod1.Focus();
                    }
                    if (ilkOkutulanStokKodu != ikinciOkutulanStokKodu && siraNumarasi == 2 && sorunVarMi!=false)
                    {
                        txtBireBirBarkod2.Text = "";
                        txtBireBirBarkod2.SelectAll();
                        sonuc = false;
                        MessageBox.Show("Değişim Yapılacak Ürünler Aynı olmalıdır");
                    }
                    else if (ilkOkutulanStokKodu == ikinciOkutulanStokKodu && siraNumarasi == 2 &&!sorunVarMi)
                    {
                        btnBireBirDevam.Enabled = false;
                        float miktar1 = 0;
                        float miktar2 = 0;
                        float miktarFark = 0;
                        miktar1 = float.Parse(lblBireBirMiktar1.Text);
                        miktar2 = float.Parse(lblBireBirMiktar2.Text);
                        miktarFark = miktar2 - miktar1;
                        if (miktarFark < 0)
                        {
                            miktarFark = miktarFark * -1;
                        }
                        if (miktar2 == miktar1)
                            miktarFark = 0;
                        if (miktarFark == 0)
                        {
                            lblBireBirMiktarFark.Text = "0.001";
                        }
                        else
                        {
                            lblBireBirMiktarFark.Text = miktarFark.ToString();
                        }
                        txtBireBirBarkod2.Text = "";
                        txtBireBirBarkod2.Focus();
                        btnBireBirDevam.Focus();
                        btnBireBirDevam.Enabled = true;
                    }
                    if (siraNumarasi == 1)
                    {
                        txtBireBirBarkod1.Text = "";
                        txtBireBirBarkod1.SelectAll();
                        txtBireBirBarkod1.Focus();
                    }
                    else
                    {
                        txtBireBirBarkod2.Text = "";
                        txtBireBirBarkod2.SelectAll();
                        txtBireBirBarkod2.Focus();
                    }
                }
                else
                {
                    if (siraNumarasi == 1)
                    {
                        txtBireBirBarkod1.SelectAll();
                        txtBireBirBarkod1.Focus();
                    }
                    else
                    {
                        txtBireBirBarkod2.SelectAll();
                        txtBireBirBarkod2.Focus();
                    }
                    sonuc = false;
                }
                readerRead.Close();
                myReadConnection.Close();
            }
            catch (SqlCeException hata)
            {
                myReadConnection.Close();
                clsSistem.sqlExceptionGoster(hata, Query, "Barkoddan stok bulurken hata oluştu!", Name);
            }
            return sonuc;
        }

        private void txtBireBirBarkod2_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (txtBireBirBarkod2.Text == "")
                return;
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
            {
                barkodStokDoldur(txtBireBirBarkod2.Text, 2);
            }
        }

        private void btnBireBirDevam_Click_1(object sender, EventArgs e)
        {
            if (chkUzerineEklensin.Checked)
            {
                uzerineEkliSeciliydi = true;
            }
            miktarOtomatikBirOlsunmu = false;
            bireBirDegisimUrunumu = 1;
            chkUzerineEklensin.Checked = false;
            chkUzerineEklensin.Enabled = false;
            txtStokAra.Text = lblBireBirStokKodu1.Text;
            txtMiktar.Text = lblBireBirMiktar1.Text;
            txtStokAra_KeyDown_1(sender, new KeyEventArgs(Keys.Return));
            cmbBirim.Text = ilkOkutulanBirimKodu;
            tcUrun.SelectedIndex = 0;
        }

        private void dgUrunListesi_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                dgUrunListesi_Click_1(sender, e);
            }
        }

        private void frmUrunEkle_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (EvrakBilgileri.evrakSeri != "" && evrakKaydedildiMi == false)
            {
                btnEvrakKaydet_Click(sender, e);
            }
            if (evrakKaydedildiMi == false)
            {
                if (MessageBox.Show("Kaydedilmiş evrak tamamen silinecektir.", "Soru", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                {
                    SqlCeConnection myReadConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);
                    try
                    {
                        myReadConnection.Open();
                        // evrak bul
                        SqlCeCommand myReadcmd;
                        SqlCeDataReader readerGonder;
                        myReadcmd = new SqlCeCommand(@"SELECT * FROM "+EvrakBilgileri.tabloDetay+" WHERE EVRAKSERI=@EVRAKSERI AND EVRAKSIRA=@EVRAKSIRA AND TIPI=@TIPI AND EVRAKTIPI=@EVRAKTIPI AND NORMALIADE=@NORMALIADE", myReadConnection);
                        myReadcmd.Parameters.AddWithValue("@EVRAKSERI", EvrakBilgileri.evrakSeri ?? "");
                        myReadcmd.Parameters.AddWithValue("@EVRAKSIRA", EvrakBilgileri.evrakSira ?? "");
                        myReadcmd.Parameters.AddWithValue("@TIPI", EvrakBilgileri.alisSatisTipi ?? "");
                        myReadcmd.Parameters.AddWithValue("@EVRAKTIPI", EvrakBilgileri.evrakTipi ?? "");
                        myReadcmd.Parameters.AddWithValue("@NORMALIADE", EvrakBilgileri.normalIade ?? "");
                        readerGonder = myReadcmd.ExecuteReader();
                        List<string> silinecekIDler = new List<string>();
                        while (readerGonder.Read())
                        {
                            silinecekIDler.Add(readerGonder["ID"].ToString());
                        }
                        readerGonder.Close();
                        foreach (string silinecekID in silinecekIDler)
                        {
                            parametreliSil(myReadConnection, "DELETE FROM " + EvrakBilgileri.tabloDetay + " WHERE ID=@ID", new string[] { "@ID" }, new string[] { silinecekID });
                        }

                        string[] cariAdlar = new string[] { "@EVRAKSERI", "@EVRAKSIRANO", "@NORMALIADE" };
                        string[] cariDegerler = new string[] { EvrakBilgileri.evrakSeri, EvrakBilgileri.evrakSira, EvrakBilgileri.normalIade };
                        string[] cariTipliAdlar = new string[] { "@EVRAKSERI", "@EVRAKSIRANO", "@NORMALIADE", "@EVRAKTIPI" };
                        string[] cariTipliDegerler = new string[] { EvrakBilgileri.evrakSeri, EvrakBilgileri.evrakSira, EvrakBilgileri.normalIade, EvrakBilgileri.evrakTipi };
                        string[] masterAdlar = new string[] { "@EVRAKSERI", "@EVRAKSIRA", "@NORMALIADE", "@TIPI", "@EVRAKTIPI" };
                        string[] masterDegerler = new string[] { EvrakBilgileri.evrakSeri, EvrakBilgileri.evrakSira, EvrakBilgileri.normalIade, EvrakBilgileri.alisSatisTipi, EvrakBilgileri.evrakTipi };

                        if (EvrakBilgileri.evrakTipi == "FATURA")
                        {
                            parametreliSil(myReadConnection, @"DELETE FROM CARIHAREKETLER WHERE EVRAKSERI=@EVRAKSERI AND EVRAKSIRANO=@EVRAKSIRANO AND NORMALIADE=@NORMALIADE AND EVRAKTIPI=@EVRAKTIPI", cariTipliAdlar, cariTipliDegerler);
                            parametreliSil(myReadConnection, @"DELETE FROM CARIHAREKETLER WHERE EVRAKSERI=@EVRAKSERI AND EVRAKSIRANO=@EVRAKSIRANO AND NORMALIADE=@NORMALIADE AND EVRAKTIPI='TAHSILAT'", cariAdlar, cariDegerler);
                            parametreliSil(myReadConnection, @"DELETE FROM IRSALIYEMASTER WHERE EVRAKSERI=@EVRAKSERI AND EVRAKSIRA=@EVRAKSIRA AND NORMALIADE=@NORMALIADE AND TIPI=@TIPI AND EVRAKTIPI=@EVRAKTIPI", masterAdlar, masterDegerler);
                            parametreliSil(myReadConnection, @"DELETE FROM FATURAMASTER WHERE EVRAKSERI=@EVRAKSERI AND EVRAKSIRA=@EVRAKSIRA AND NORMALIADE=@NORMALIADE AND TIPI=@TIPI AND EVRAKTIPI=@EVRAKTIPI", masterAdlar, masterDegerler);
                        }
                        else if (EvrakBilgileri.evrakTipi == "IRSALIYE")
                        {
                            parametreliSil(myReadConnection, @"DELETE FROM IRSALIYEMASTER WHERE EVRAKSERI=@EVRAKSERI AND EVRAKSIRA=@EVRAKSIRA AND NORMALIADE=@NORMALIADE AND TIPI=@TIPI AND EVRAKTIPI=@EVRAKTIPI", masterAdlar, masterDegerler);
                            parametreliSil(myReadConnection, @"DELETE FROM CARIHAREKETLER WHERE EVRAKSERI=@EVRAKSERI AND EVRAKSIRANO=@EVRAKSIRANO AND NORMALIADE=@NORMALIADE AND EVRAKTIPI='TAHSILAT'", cariAdlar, cariDegerler);
                        }
                        else if (EvrakBilgileri.evrakTipi == "SIPARIS")
                        {
                            parametreliSil(myReadConnection, @"DELETE FROM SIPARISMASTER WHERE EVRAKSERI=@EVRAKSERI AND EVRAKSIRA=@EVRAKSIRA AND NORMALIADE=@NORMALIADE AND TIPI=@TIPI AND EVRAKTIPI=@EVRAKTIPI", masterAdlar, masterDegerler);
                            parametreliSil(myReadConnection, @"DELETE FROM CARIHAREKETLER WHERE EVRAKSERI=@EVRAKSERI AND EVRAKSIRANO=@EVRAKSIRANO AND NORMALIADE=@NORMALIADE AND EVRAKTIPI='TAHSILAT'", cariAdlar, cariDegerler);
                        }
                        myReadConnection.Close();
                        EvrakBilgileri.formKapansinmi = true;
                        Close();
                    }
                    catch
                    {
                        myReadConnection.Close();
                    }

                    evrakKaydedildiMi = false;
                    EvrakBilgileri.girisCikisTipi = "";
                    EvrakBilgileri.normalIade = "";
                    EvrakBilgileri.musteriKodu = "";
                    EvrakBilgileri.evrakTipi = "";
                    EvrakBilgileri.evrakSira = "";
                    EvrakBilgileri.evrakSeri = "";
                    EvrakBilgileri.resmiGayriResmi = "1";
                    plasiyerIskontosuUygulandimi = false;
                }
                else
                    e.Cancel = true;
            }
        }

        private void parametreliSil(SqlCeConnection baglanti, string sorgu, string[] adlar, string[] degerler)
        {
            try
            {
                SqlCeCommand komut = new SqlCeCommand(sorgu, baglanti);
                for (int i = 0; i < adlar.Length; i++)
                {
                    komut.Parameters.AddWithValue(adlar[i], degerler[i] ?? "");
                }
                komut.ExecuteNonQuery();
            }
            catch (SqlCeException)
            {
            }
        }

        private void frmUrunEkle_Closed(object sender, System.EventArgs e)
        {
            EvrakBilgileri.eFaturMusterisimi = 0;
            plasiyerIskontosuUygulandimi = false;
            EvrakBilgileri.musteriKodu = "";
            EvrakBilgileri.evrakSeri = "";
            EvrakBilgileri.evrakSira = "";
            EvrakBilgileri.evrakTipi = "";
            EvrakBilgileri.resmiGayriResmi = "1";
            EvrakBilgileri.evrakSeri = "";
            EvrakBilgileri.evrakSira = "";
        }
        private void btnEkstre_Click(object sender, EventArgs e)
        {
        }
        private void btnTahsilatAl_Click(object sender, EventArgs e)
        {
        }
        private void btnImza_Click(object sender, EventArgs e)
        {
        }

        private void btnEvrakGonder_Click(object sender, EventArgs e)
        {
        }
        private void chkBaglantiDurumu_CheckStateChanged(object sender, EventArgs e)
        {
        }
        private void btnEvrakKapat_Click(object sender, EventArgs e)
        {
        }
        private void btnEvrakSil_Click(object sender, EventArgs e)
        {
        }

        private void btnEvrakYazdir_Click(object sender, EventArgs e)
        {
        }

        private void btnEvrakKaydet_Click(object sender, EventArgs e)
        {
        }
        private void btnEvrakIskontoHesapla_Click(object sender, EventArgs e)
        {

        }
    }
}
