/*
 * Works out an order's totals and its document-level discounts. siparisToplamlariHesapla sums the
 * STOKHAR rows and keeps campaign total rows separate. It reads the stored discount rates and
 * amounts from the document master and fills the total boxes. It then calls
 * btnEvrakIskontoHesapla_Click, which may add the salesperson rate to one of three percentage
 * boxes, caps the rates and cascades them over the working subtotal. The flag
 * plasiyerIskontosuUygulandimi is shared between runs, so once it is set no later run adds the
 * salesperson rate again.
 */
using System;
using System.Windows.Forms;

using System.Data;
using System.Data.SqlClient;
using System.Media;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;

namespace TorbeLix
{
	public partial class frmSiparisYeni : System.Windows.Forms.Form
	{
		/// <summary>
		/// Works only from text box values, so siparisToplamlariHesapla must have filled
		/// txtGeciciAraToplam and the three txtIskontolu boxes first; a non-numeric box throws from
		/// the parse calls.
		/// </summary>
		private void btnEvrakIskontoHesapla_Click(object sender, System.EventArgs e)
		{
			float evrakIsk1Tutar = 0;
			float evrakIsk2Tutar = 0;
			float evrakIsk3Tutar = 0;
			float hesaplanacakTutar = 0;
			float plasiyerIskontosu = 0;

			float yuzde1 = 0;
			float yuzde2 = 0;
			float yuzde3 = 0;
			float orantiKatsayisi = 1;
			
			float borc = 0;
			// Cash and card payments use only the risk limit plus balance, while other types also
			// add the current grand total. Example: riskSiniri 100, bakiye -50, total 30 gives 50
			// for NAKIT and 80 for ALVER.
			if(cmbOdemeTipi.Text=="NAKIT" || cmbOdemeTipi.Text=="KREDIKARTI") {borc= riskSiniri + bakiye;} else {borc= riskSiniri + (float.Parse(txtGenelToplam.Text) + bakiye);}

			// Each payment type has its own limit, and in every branch borc must be above -20. A
			// type matching none of the three branches gets no salesperson discount.
			if(PlasiyerBilgileri.iskontoBakiyeLimiti>=borc && borc>-20 && cmbOdemeTipi.Text=="NAKIT")
			{
				if(!plasiyerIskontosuUygulandimi)
				{
					plasiyerIskontosuUygulandimi = true;
					plasiyerIskontosu = float.Parse(txtPlsIsk1.Text);
					// The salesperson rate goes into the first slot that reads zero; if all three
					// are filled, it is added to the third. Example: slots 5,3,0 with rate 2
					// become 5,3,2, and slots 5,3,4 become 5,3,6.
					if(_float.Parse(txtGenelIskontoYuzde1.Text) == 0)
					{
						txtGenelIskontoYuzde1.Text = txtPlsIsk1.Text;
					}
					else if(_float.Parse(txtGenelIskontoYuzde1.Text) > 0 && _float.Parse(txtGenelIskontoYuzde2.Text) == 0)
					{
						txtGenelIskontoYuzde2.Text = txtPlsIsk1.Text;
					}
					else if(_float.Parse(txtGenelIskontoYuzde1.Text) > 0 && _float.Parse(txtGenelIskontoYuzde2.Text) > 0 && _float.Parse(txtGenelIskontoYuzde3.Text) == 0)
					{
						txtGenelIskontoYuzde3.Text = txtPlsIsk1.Text;
					}
					else
					{
						txtGenelIskontoYuzde3.Text = (_float.Parse(txtGenelIskontoYuzde3.Text) + plasiyerIskontosu).ToString();
					}
				}
			}
			else if(PlasiyerBilgileri.iskontoBakiyeLimiti2 >= borc && borc >-20 && cmbOdemeTipi.Text=="KREDIKARTI")
			{
				if(!plasiyerIskontosuUygulandimi)
				{
					plasiyerIskontosuUygulandimi = true;
					plasiyerIskontosu = float.Parse(txtPlsIsk1.Text);
					if(_float.Parse(txtGenelIskontoYuzde1.Text) == 0)
					{
						txtGenelIskontoYuzde1.Text = txtPlsIsk1.Text;
					}
					else if(_float.Parse(txtGenelIskontoYuzde1.Text) > 0 && _float.Parse(txtGenelIskontoYuzde2.Text) == 0)
					{
						txtGenelIskontoYuzde2.Text = txtPlsIsk1.Text;
					}
					else if(_float.Parse(txtGenelIskontoYuzde1.Text) > 0 && _float.Parse(txtGenelIskontoYuzde2.Text) > 0 && _float.Parse(txtGenelIskontoYuzde3.Text) == 0)
					{
						txtGenelIskontoYuzde3.Text = txtPlsIsk1.Text;
					}
					else
					{
						txtGenelIskontoYuzde3.Text = (_float.Parse(txtGenelIskontoYuzde3.Text) + plasiyerIskontosu).ToString();
					}
				}
			}
			else if(PlasiyerBilgileri.iskontoBakiyeLimiti3 >= borc && borc >-20 && cmbOdemeTipi.Text=="ALVER" && !plasiyerIskontosuUygulandimi)
			{
					plasiyerIskontosuUygulandimi = true;
					plasiyerIskontosu = float.Parse(txtPlsIsk1.Text);
					if(_float.Parse(txtGenelIskontoYuzde1.Text) == 0)
					{
						txtGenelIskontoYuzde1.Text = txtPlsIsk1.Text;
					}
					else if(_float.Parse(txtGenelIskontoYuzde1.Text) > 0 && _float.Parse(txtGenelIskontoYuzde2.Text) == 0)
					{
						txtGenelIskontoYuzde2.Text = txtPlsIsk1.Text;
					}
					else if(_float.Parse(txtGenelIskontoYuzde1.Text) > 0 && _float.Parse(txtGenelIskontoYuzde2.Text) > 0 && _float.Parse(txtGenelIskontoYuzde3.Text) == 0)
					{
						txtGenelIskontoYuzde3.Text = txtPlsIsk1.Text;
					}
					else
					{
						txtGenelIskontoYuzde3.Text = (_float.Parse(txtGenelIskontoYuzde3.Text) + plasiyerIskontosu).ToString();
					}
			}
			
			// The entered percentages become fractions here, so 10 becomes 0.10.
			yuzde1 = _float.Parse(txtGenelIskontoYuzde1.Text)/100;
			yuzde2 = _float.Parse(txtGenelIskontoYuzde2.Text)/100;
			yuzde3 = _float.Parse(txtGenelIskontoYuzde3.Text)/100;

			// When limits are on, each rate above its own limit is cut down and the box is
			// rewritten to show the limit. Example: entered 15 with limit 10 leaves 0.10 and shows
			// 10.
			if(PlasiyerBilgileri.evrakAltiIskontoLimiti)
			{
				if(PlasiyerBilgileri.evrakAltiIsk1Limiti/100 < yuzde1)
				{
					yuzde1 = PlasiyerBilgileri.evrakAltiIsk1Limiti/100;
					txtGenelIskontoYuzde1.Text = PlasiyerBilgileri.evrakAltiIsk1Limiti.ToString();
				}
				if(PlasiyerBilgileri.evrakAltiIsk2Limiti/100 < yuzde2)
				{
					yuzde2 = PlasiyerBilgileri.evrakAltiIsk2Limiti/100;
					txtGenelIskontoYuzde2.Text = PlasiyerBilgileri.evrakAltiIsk2Limiti.ToString();
				}
				if(PlasiyerBilgileri.evrakAltiIsk3Limiti/100 < yuzde3)
				{
					yuzde3 = PlasiyerBilgileri.evrakAltiIsk3Limiti/100;
					txtGenelIskontoYuzde3.Text = PlasiyerBilgileri.evrakAltiIsk3Limiti.ToString();
				}
			}

			// The discounts are chained, each taken from what the previous one left. Example: 1000
			// with 10%, 5% and 2% gives 100, 45 and 17.1, leaving 837.9.
			hesaplanacakTutar = _float.Parse(txtGeciciAraToplam.Text);

			evrakIsk1Tutar = hesaplanacakTutar * yuzde1;
			hesaplanacakTutar -= evrakIsk1Tutar;

			evrakIsk2Tutar = hesaplanacakTutar * yuzde2;
			hesaplanacakTutar -= evrakIsk2Tutar;

			evrakIsk3Tutar = hesaplanacakTutar * yuzde3;
			hesaplanacakTutar -= evrakIsk3Tutar;

			txtGenelIskonto1.Text = _String.Format("{0:0.0000}",evrakIsk1Tutar);
			txtGenelIskonto2.Text = _String.Format("{0:0.0000}",evrakIsk2Tutar);
			txtGenelIskonto3.Text = _String.Format("{0:0.0000}",evrakIsk3Tutar);
			// The working subtotal keeps its base, which excludes campaign totals. A later run then
			// starts from the undiscounted base again instead of from its own result.
			txtGeciciAraToplam.Text = _String.Format("{0:0.0000}",_float.Parse(txtGeciciAraToplam.Text));
			txtGenelIskontoToplam.Text = _String.Format("{0:0.0000}",(evrakIsk1Tutar + evrakIsk2Tutar + evrakIsk3Tutar));
			txtSiparisAltiiskontoToplam.Text = _String.Format("{0:0.0000}",(evrakIsk1Tutar + evrakIsk2Tutar + evrakIsk3Tutar));

			// This ratio compares the amount left after document discounts with the
			// line-discounted subtotal, and VAT and grand total are scaled by it. Example: 837.9 /
			// 1000 = 0.8379, so a VAT of 180 becomes 150.822.
			orantiKatsayisi = hesaplanacakTutar / _float.Parse(txtIskontoluAraToplam.Text);
			
			txtEvrakIskontoluAraToplam.Text = _String.Format("{0:0.0000}",hesaplanacakTutar);
   			txtEvrakIskontoluKdvToplam.Text = _String.Format("{0:0.0000}",_float.Parse(txtIskontoluKdvToplam.Text)*orantiKatsayisi);
			txtEvrakIskontoluGenelToplam.Text = _String.Format("{0:0.0000}",_float.Parse(txtIskontoluGenelToplam.Text)*orantiKatsayisi);

			// These writes replace the displayed totals with the discounted ones; txtGenelToplam
			// then feeds borc on the next non-cash run.
			txtAraToplam.Text = _String.Format("{0:0.0000}",hesaplanacakTutar);
			txtKdvToplam.Text = _String.Format("{0:0.0000}",_float.Parse(txtIskontoluKdvToplam.Text)*orantiKatsayisi);
			txtGenelToplam.Text = _String.Format("{0:0.0000}",_float.Parse(txtIskontoluGenelToplam.Text)*orantiKatsayisi);
		}

		/// <summary>
		/// Adds up MIKTAR for rows with this stock code whose BIREBIR reads "0", so
		/// campaign-sourced rows are left out. With no match it returns 0.
		/// </summary>
		private float stoktanKactaneAlmis(string stokKodu_)
		{
			float rtnToplam = 0; 

			foreach (DataRow rw in ds.Tables["STOKHAR"].Rows)
			{
				if(rw["STOKKODU"].ToString() == stokKodu_)
				{
					if(rw["BIREBIR"].ToString() == "0")// = Kampanyadan gelmiyorsa...
					{
						rtnToplam += float.Parse(rw["MIKTAR"].ToString());
					}
				}
			}

			return rtnToplam;
		}

		/// <summary>
		/// Adds up MIKTAR over STOKHAR_KAMPANYA rows, matching on STOKKODU only, and returns 0 when
		/// nothing matches.
		/// </summary>
		private float stoktanKactaneAlmisKampanyadan(string stokKodu_, string kampanyaKodu_)
		{
			float rtnToplam = 0; 

			foreach (DataRow rw in ds.Tables["STOKHAR_KAMPANYA"].Rows)
			{
				if(rw["STOKKODU"].ToString() == stokKodu_)
				{
					rtnToplam += float.Parse(rw["MIKTAR"].ToString());
				}
			}

			return rtnToplam;
		}

		/// <summary>
		/// Rebuilds all order totals from the line table and the stored master values, then
		/// reapplies the document discounts.
		/// </summary>
		private void siparisToplamlariHesapla()
		{
			float araToplam = 0;
			float kdvToplam = 0;
			float genelToplam = 0;
			float kampanyalarToplam = 0;
			float evrakSatiriskontoToplam = 0;
			float iskontosuzAraToplam = 0;
			float iskonto1 = 0;
			float iskonto2 = 0;
			float iskonto3 = 0;
			float iskonto1Tutar = 0;
			float iskonto2Tutar = 0;
			float iskonto3Tutar = 0;
			float siparisAltiIskontoToplam = 0;
			float iskontosuzKdvToplam = 0;
			// A row whose stock code is "0" counts as a campaign total row; only its GENELTOPLAM
			// is summed, separately.
			string satirKodu = "0";
			foreach (DataRow rw in ds.Tables["STOKHAR"].Rows)
			{
				if(rw["STOKKODU"].ToString() != satirKodu)// =ESITLIK = NORMAL SATIR, !=ESITDEGIL, KAMPANYA TOPLAM SATIRI = 0
				{
					iskontosuzAraToplam += float.Parse(rw["ISKONTOSUZARATOPLAM"].ToString());
					iskontosuzKdvToplam += float.Parse(rw["ISKONTOSUZKDVTOPLAMI"].ToString());
					kdvToplam += float.Parse(rw["KDVTOPLAMI"].ToString());
					genelToplam += float.Parse(rw["GENELTOPLAM"].ToString());
					// The line discount total includes all four numbered discount amounts plus
					// ISKONTOMTUTAR.
					evrakSatiriskontoToplam += float.Parse(rw["ISKONTO1TUTAR"].ToString()) +
													  float.Parse(rw["ISKONTO2TUTAR"].ToString()) +
													  float.Parse(rw["ISKONTO3TUTAR"].ToString()) +
													  float.Parse(rw["ISKONTO4TUTAR"].ToString()) +
													  float.Parse(rw["ISKONTOMTUTAR"].ToString());
				}
				else
				{
					kampanyalarToplam += float.Parse(rw["GENELTOPLAM"].ToString());
				}
			}
			// The subtotal is the undiscounted sum minus every line discount. Example: 1200 - 200
			// = 1000.
			araToplam = iskontosuzAraToplam - evrakSatiriskontoToplam;

			clsEvraklar.evrakMasterOkuFl(evrakSeri,evrakSira,alisSatisTipi,evrakTipi,tabloMaster,"ARATOPLAM");
			clsEvraklar.evrakMasterOkuFl(evrakSeri,evrakSira,alisSatisTipi,evrakTipi,tabloMaster,"KDVTUTARI");
			clsEvraklar.evrakMasterOkuFl(evrakSeri,evrakSira,alisSatisTipi,evrakTipi,tabloMaster,"GENELTOPLAM");
			
			txtiskontosuzToplam.Text = _String.Format("{0:0.0000}",iskontosuzAraToplam);
			txtAraToplam.Text = _String.Format("{0:0.0000}",araToplam);
			txtKdvToplam.Text = _String.Format("{0:0.0000}",kdvToplam);
			txtGenelToplam.Text = _String.Format("{0:0.0000}",genelToplam);

			// Stored values of zero leave the boxes as they are, so rates already typed into the
			// form are kept.
			iskonto1 = clsEvraklar.evrakMasterOkuFl(evrakSeri,evrakSira,alisSatisTipi,evrakTipi,tabloMaster,"ISKONTO1");
			iskonto2 = clsEvraklar.evrakMasterOkuFl(evrakSeri,evrakSira,alisSatisTipi,evrakTipi,tabloMaster,"ISKONTO2");
			iskonto3 = clsEvraklar.evrakMasterOkuFl(evrakSeri,evrakSira,alisSatisTipi,evrakTipi,tabloMaster,"ISKONTO3");
			iskonto1Tutar = clsEvraklar.evrakMasterOkuFl(evrakSeri,evrakSira,alisSatisTipi,evrakTipi,tabloMaster,"ISKONTO1TOPLAM");
			iskonto2Tutar = clsEvraklar.evrakMasterOkuFl(evrakSeri,evrakSira,alisSatisTipi,evrakTipi,tabloMaster,"ISKONTO2TOPLAM");
			iskonto3Tutar = clsEvraklar.evrakMasterOkuFl(evrakSeri,evrakSira,alisSatisTipi,evrakTipi,tabloMaster,"ISKONTO3TOPLAM");
			siparisAltiIskontoToplam = clsEvraklar.evrakMasterOkuFl(evrakSeri,evrakSira,alisSatisTipi,evrakTipi,tabloMaster,"EVRAKISKONTOTOPLAMI");
			
			if(iskonto1 != 0)
			{
				txtGenelIskontoYuzde1.Text = iskonto1.ToString();
			}
			if(iskonto2 != 0)
			{
				txtGenelIskontoYuzde2.Text = iskonto2.ToString();
			}
			if(iskonto3 != 0)
			{
				txtGenelIskontoYuzde3.Text = iskonto3.ToString();
			}
			if(iskonto1Tutar != 0)
			{
				txtGenelIskonto1.Text = _String.Format("{0:0.0000}",iskonto1Tutar);
			}
			if(iskonto2Tutar != 0)
			{
				txtGenelIskonto2.Text = _String.Format("{0:0.0000}",iskonto2Tutar);
			}
			if(iskonto3Tutar != 0)
			{
				txtGenelIskonto3.Text = _String.Format("{0:0.0000}",iskonto3Tutar);
			}

			// The discount total shown here comes from the stored amounts; the call at the end
			// overwrites it with freshly computed ones.
			txtGenelIskontoToplam.Text = _String.Format("{0:0.0000}",iskonto1Tutar + iskonto2Tutar + iskonto3Tutar);
			txtSatiriskontoToplam.Text = _String.Format("{0:0.0000}",evrakSatiriskontoToplam);
			txtSiparisAltiiskontoToplam.Text = _String.Format("{0:0.0000}",siparisAltiIskontoToplam);
			// Campaign row totals are subtracted, so document discounts apply only to non-campaign
			// lines.
			txtGeciciAraToplam.Text = _String.Format("{0:0.0000}",araToplam - kampanyalarToplam);

			// These boxes hold the totals before document discounts and serve as the base that the
			// handler scales; they must be set before the call below.
			txtIskontoluAraToplam.Text = _String.Format("{0:0.0000}",araToplam);
			txtIskontoluKdvToplam.Text = _String.Format("{0:0.0000}",kdvToplam);
			txtIskontoluGenelToplam.Text = _String.Format("{0:0.0000}",genelToplam);

			// Calls the handler directly with an empty EventArgs, so every recalculation ends with
			// the document discounts applied again.
			btnEvrakIskontoHesapla_Click(btnEvrakIskontoHesapla,System.EventArgs.Empty);
		}

		/// <summary>
		/// Returns true only when the document type is FATURA, SIPARIS or IRSALIYE and the
		/// salesperson's matching signature setting is on; any other type returns false.
		/// </summary>
		private bool imzaAtacakmi()
		{
			bool rtn = false;

			if(evrakTipi == "FATURA" && PlasiyerBilgileri.faturaImza)
			{
				rtn = true;
			}

			if(evrakTipi == "SIPARIS" && PlasiyerBilgileri.siparisImza)
			{
				rtn = true;
			}

			if(evrakTipi == "IRSALIYE" && PlasiyerBilgileri.irsaliyeImza)
			{
				rtn = true;
			}

			return rtn;
		}
	}
}
