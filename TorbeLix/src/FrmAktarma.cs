/*
 * Runs the handheld's data exchange screen. The fetch buttons pull server tables into local tables
 * through clsIslemler, and some then add indexes. The send buttons push local documents back in
 * detail-then-master order. Every handler except the FTP and GPS ones first runs a connection test
 * against the endpoint picked by chkBaglantiDurumu, which sets static values on frmGiris.
 * btnTopluVeriCek and btnTumVerileriAktar chain the single-step handlers in a fixed order. A
 * single-step button hides itself once its handler finishes, which shows the user what is left to
 * do. Text pasted into SQL goes through sqlMetin.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using TorbeLix;

namespace TorbeLix
{
	/// <summary>
	/// Summary description for frmAktarma.
	/// </summary>
	public class frmAktarma : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Button btnStokCek;
		private System.Windows.Forms.CheckBox chkBaglantiDurumu;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnParametreCek;
		private System.Windows.Forms.Button btnKampanyaCek;
		private System.Windows.Forms.Button btnMusteriCek;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button btnZiyaretGonder;
		private System.Windows.Forms.Button btnTahsilatGonder;
		private System.Windows.Forms.Button btnFaturaGonder;
		private System.Windows.Forms.Button btnSiparisGonder;
		private System.Windows.Forms.Button btnSayimGonder;
		private System.Windows.Forms.Button btnDatGonder;
		private System.Windows.Forms.Button btnNorvelia;
		private System.Windows.Forms.Button btnKapat;
		private System.Windows.Forms.CheckBox chkAktarilaniSil;
		private System.Windows.Forms.Button btnIrsaliyeGonder;
		private System.Windows.Forms.Button btnTopluVeriCek;
		private System.Windows.Forms.Button btnTumVerileriAktar;
		private System.Windows.Forms.Button btnFiyatCek;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Button btnDbClean;
		private System.Windows.Forms.Button btnImzaGonder;
		private System.Windows.Forms.Button btnGPSGonder;
		private System.Windows.Forms.Button btnStokCek2;

		/// <summary>
		/// The field has the same name as its type, so C# resolves each clsIslemler.X call here to
		/// whichever static or instance member X is. One instance serves the whole form.
		/// </summary>
		clsIslemler clsIslemler = new clsIslemler();
		private System.Windows.Forms.CheckBox chkKapanis;
		private System.Windows.Forms.CheckBox chkSadeceGerekliler;
		private System.Windows.Forms.Label lblMesaj;
		private System.Windows.Forms.Button btnTextDosyalariSil;
		private System.Windows.Forms.Button btnEvrakSerileri;

		/// <summary>
		/// Only builds the controls. Endpoint selection happens later, in frmAktarma_Load.
		/// </summary>
		public frmAktarma()
		{
			InitializeComponent();
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Copies one of two endpoint pairs into static fields on frmGiris: the remote pair when
		/// checked and the local pair when not. Other code reads these statics, so they must match
		/// the checkbox before any transfer runs. For that reason frmAktarma_Load calls this
		/// handler once by hand. The designer leaves the box unchecked, so the local pair is the
		/// starting value.
		/// </summary>
		private void chkBaglantiDurumu_CheckStateChanged(object sender, System.EventArgs e)
		{
			if (chkBaglantiDurumu.Checked == true)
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
		/// Pulls units, barcodes, categories, depots, colours and sizes. If the connection test
		/// fails, nothing runs and the button stays visible and enabled so it can be retried. On
		/// success the button is hidden. If a fetch throws midway, the button stays disabled but
		/// visible.
		/// </summary>
		private void btnStokCek_Click(object sender, System.EventArgs e)
		{
			lblMesaj.Text = "Bağlantı Testi";
			if (clsIslemler.baglantiVarmi(chkBaglantiDurumu.Checked) == true)
			{
				Application.DoEvents();
				lblMesaj.Text = "Bağlantı Testi Başarılı";
				btnStokCek.Enabled = false;
				Cursor.Current = Cursors.WaitCursor;

				lblMesaj.Text = "Birimler Çekiliyor";

				// Keeps only units whose stock is active and not stopped for sale, and adds
				// STOKADI to each row through the join.
				clsIslemler.TabloCekSirket("BIRIMLER","SET DATEFORMAT ymd SELECT BIRIMLER.*,STOK.STOKADI FROM BIRIMLER,STOK WHERE BIRIMLER.STOKKODU=STOK.STOKKODU AND STOK.STOKKODU IN(SELECT STOK.STOKKODU FROM STOK WHERE STOK.AKTIF=1 AND STOK.SATISDURSUN=0)");

				lblMesaj.Text = "Birimler Bitti";
				// Each index is created only after the fetch that fills the table of the same
				// name, so this order must be kept.
				clsIslemler.sqlCalistir("CREATE INDEX BIRIMLER_QUERY ON BIRIMLER (STOKKODU ASC, BARKOD ASC,BIRIMKODU ASC,BIRIMADI ASC,USTBIRIMKODU ASC,STOKADI ASC)",false);
				lblMesaj.Text = "Birimler Indexlendi";

				lblMesaj.Text = "Barkodlar Çekiliyor";

				clsIslemler.TabloCekSirket("BARKODLAR","SET DATEFORMAT ymd SELECT BARKODLAR.*,STOK.STOKADI FROM BARKODLAR,STOK WHERE STOK.STOKKODU=BARKODLAR.STOKKODU AND STOK.SATISDURSUN=0 AND STOK.AKTIF=1");

				lblMesaj.Text = "Barkodlar Çekildi";
				clsIslemler.sqlCalistir("CREATE INDEX BARKODLAR_QUERY ON BARKODLAR (BARKOD ASC, STOKKODU ASC, BIRIMADI ASC)",false);
				lblMesaj.Text = "Barkodlar Indexlendi";

				lblMesaj.Text = "Kategoriler Çekiliyor";

				// Only categories flagged TERMINAL=1 are brought to the device.
				clsIslemler.TabloCekSirket("KATEGORILER","SET DATEFORMAT ymd SELECT * FROM KATEGORILER WHERE TERMINAL=1");

				lblMesaj.Text = "Kategoriler Çekildi";
				clsIslemler.sqlCalistir("CREATE INDEX KATEGORILER_QUERY ON KATEGORILER (KATEGORIKODU ASC)",false);
				lblMesaj.Text = "Kategoriler Indexlendi";

				lblMesaj.Text = "Depolar Çekiliyor";

				clsIslemler.TabloCekSirket("DEPOLAR","SET DATEFORMAT ymd SELECT * FROM DEPOLAR");

				lblMesaj.Text = "Depolar Çekildi";


				lblMesaj.Text = "Renkler Çekiliyor";

				clsIslemler.TabloCekSirket("STOK_RENK_TANIMLARI","SET DATEFORMAT ymd SELECT * FROM STOK_RENK_TANIMLARI");

				lblMesaj.Text = "Renkler Çekildi";


				lblMesaj.Text = "Bedenler Çekiliyor";

				clsIslemler.TabloCekSirket("STOK_BEDEN_TANIMLARI","SET DATEFORMAT ymd SELECT * FROM STOK_BEDEN_TANIMLARI");

				lblMesaj.Text = "Bedenler Çekildi";

				Cursor.Current = Cursors.Default;
				btnStokCek.Visible = false;
			}
		}

		/// <summary>
		/// Pulls customers, route, addresses and current-account movements for the signed-in
		/// salesperson. It refuses to run when aktarilmamisCariHareketVarmi reports unsent
		/// movements, because refetching CARIHAREKETLER would replace the local table that holds
		/// them. btnTopluVeriCek sends those movements first for this reason.
		/// </summary>
		private void btnMusteriCek_Click(object sender, System.EventArgs e)
		{
			lblMesaj.Text = "Bağlantı Testi";
			if (clsIslemler.baglantiVarmi(chkBaglantiDurumu.Checked) == true)
			{
				Application.DoEvents();
				lblMesaj.Text = "Bağlantı Testi Başarılı";
				if (clsIslemler.aktarilmamisCariHareketVarmi() == false)
				{

					Cursor.Current = Cursors.WaitCursor;
					btnMusteriCek.Enabled = false;

					// The filter starts with " AND" so it can be appended to any WHERE clause. It
					// stays empty when no restriction applies. For code K1 it matches customers
					// whose PLASIYERKODU is K1 or whose DIGERPLASIYERLER text contains K1
					// anywhere.
					string sqlFiltrePlasiyerKodu = "";
					if (frmGiris.yoneticiModu == false && PlasiyerBilgileri.rotaliMi == false)
					{
						sqlFiltrePlasiyerKodu = " AND (MUSTERI.PLASIYERKODU='" + sqlMetin(frmGiris.plasiyerKodu) + "' OR MUSTERI.DIGERPLASIYERLER LIKE '%" + sqlMetin(frmGiris.plasiyerKodu) + "%')" ;
					}

					// The DEPO opening menu or the tumMusteriler flag overrides the check above
					// and lifts the salesperson filter, even in non-manager mode.
					if (frmGiris.plasiyerAcilisMenu == "DEPO" || PlasiyerBilgileri.tumMusteriler==1)
					{
						sqlFiltrePlasiyerKodu = "";
					}

					lblMesaj.Text = "Müşteriler Çekiliyor";
					clsIslemler.TabloCekSirket("MUSTERI","SET DATEFORMAT ymd SELECT *,'H' AS GUNCELLENDIMI FROM MUSTERI WHERE AKTIF=1" + sqlFiltrePlasiyerKodu);

					lblMesaj.Text = "Müşteriler Çekildi";
					clsIslemler.sqlCalistir("CREATE INDEX MUSTERI_QUERY ON MUSTERI (MUSTERIKODU ASC,UNVAN ASC)",false);
					lblMesaj.Text = "Müşteriler Indexlendi";



					lblMesaj.Text = "Rota Çekiliyor";
					clsIslemler.TabloCekSirket("ROTA","SET DATEFORMAT ymd SELECT * FROM ROTA WHERE PLASIYERKODU='" + sqlMetin(frmGiris.plasiyerKodu) + "'");

					lblMesaj.Text = "Rota Çekildi";



					lblMesaj.Text = "Adresler Çekiliyor";
					// WHERE 1=1 gives the filter's leading AND something to attach to. With an
					// empty filter, addresses of all customers are selected.
					clsIslemler.TabloCekSirket("MUSTERIADRESLERI","SET DATEFORMAT ymd SELECT * FROM MUSTERIADRESLERI WHERE MUSTERIKODU IN(SELECT MUSTERIKODU FROM MUSTERI WHERE 1=1" + sqlFiltrePlasiyerKodu + ")");

					lblMesaj.Text = "Adresler Çekildi";
					clsIslemler.sqlCalistir("CREATE INDEX MUSTERIADRESLERI_QUERY ON MUSTERI (MUSTERIKODU ASC,SIRA ASC,ADI ASC)",false);
					lblMesaj.Text = "Adresler Indexlendi";



					lblMesaj.Text = "Cari Hareket Çekiliyor";

					// With cariHareketHepsi every non-cancelled movement is copied. Otherwise each
					// customer becomes one DEVIR row: BORC and ALACAK are summed, ISNULL turns an
					// empty sum into 0, and the other columns are filled with fixed values so the
					// row keeps the same column set as the full table.
					if (PlasiyerBilgileri.cariHareketHepsi == true)
					{
						clsIslemler.TabloCekSirket("CARIHAREKETLER","SET DATEFORMAT ymd SELECT CARIHAREKETLER.*,MUSTERI.UNVAN,'E' AS GELENMI FROM CARIHAREKETLER, MUSTERI WHERE MUSTERI.MUSTERIKODU=CARIHAREKETLER.MUSTERIKODU AND CARIHAREKETLER.IPTAL=0" + sqlFiltrePlasiyerKodu);
					}
					else
					{
						// ROW_NUMBER only gives each grouped row an ID during the fetch. The
						// statements below replace it.
						clsIslemler.TabloCekSirket("CARIHAREKETLER", "SET DATEFORMAT ymd " +
									"SELECT ROW_NUMBER() OVER (ORDER BY CARIHAREKETLER.MUSTERIKODU DESC) AS ID," +
									"CARIHAREKETLER.MUSTERIKODU,GETDATE() AS TARIH,GETDATE() AS VADETARIHI,CAST('DEVIR' AS NVARCHAR(50)) FISNO,"+
									"CAST('DEVIR' AS NVARCHAR(50)) AS EVRAKSERI,CAST('0' AS NVARCHAR(50)) AS EVRAKSIRANO,"+
									"CAST('DEVIR' AS NVARCHAR(50)) AS ACIKLAMA,CAST('DEVIR' AS NVARCHAR(50)) AS ACIKLAMA2,"+
									"ISNULL(SUM(CARIHAREKETLER.BORC),0) AS BORC,ISNULL(SUM(CARIHAREKETLER.ALACAK),0) AS ALACAK," +
									"CAST(0 AS FLOAT) AS BAKIYE,CAST('AB' AS NVARCHAR(50)) AS HAREKETTURU,CAST(0 AS FLOAT) AS MIKTAR," +
									"CAST('" + sqlMetin(frmGiris.plasiyerKodu) +"' AS NVARCHAR(50)) AS PLASIYERKODU,CAST('TL' AS NVARCHAR(50)) AS DOVIZTIPI," +
									"CAST(1 AS FLOAT) AS DOVIZKURU,CAST(0 AS FLOAT) AS DOVIZTUTARI,CAST('' AS NVARCHAR(50)) AS KASAKODU," +
									"GETDATE() AS KAYITZAMANI,GETDATE() AS GUNCELLEMEZAMANI,CAST(0 AS INT) AS PORTFOYNO,CAST(0 AS BIT) AS IPTAL," +
									"CAST(0 AS BIT) AS AKTARILDI,CAST('0' AS NVARCHAR(50)) AS KARSIMUSTERIKODU,CAST('' AS NVARCHAR(50)) AS OZELKOD," +
									"CAST('0' AS NVARCHAR(50)) AS KARSIREF,CAST('' AS NVARCHAR(50)) AS KESIDEEDEN,CAST('' AS NVARCHAR(50)) AS BANKA," +
									"CAST('' AS NVARCHAR(50)) AS SUBE,CAST('' AS NVARCHAR(50)) AS CEKNO,GETDATE() AS VADE,CAST('' AS NVARCHAR(50)) AS KEFIL," +
									"CAST('' AS NVARCHAR(50)) AS KREDIKARTNO,CAST('DEVIR' AS NVARCHAR(50)) AS EVRAKTIPI,CAST('' AS NVARCHAR(50)) AS FATURAEVRAKSERI," +
									"CAST('0' AS NVARCHAR(50)) AS FATURAEVRAKSIRA,CAST('NORMAL' AS NVARCHAR(50)) AS NORMALIADE,CAST('' AS NVARCHAR(50)) AS TAKSITLEREVRAKSERI," +
									"CAST('0' AS NVARCHAR(50)) AS TAKSITLEREVRAKSIRA,CAST(0 AS FLOAT) AS ODENENTUTAR,CAST(0 AS INT) AS TERMINALID," +
									"CAST('' AS NVARCHAR(50)) AS ENLEM,CAST('' AS NVARCHAR(50)) AS BOYLAM,CAST(0 AS FLOAT) AS TEVKIFATORANI," +
									"CAST(0 AS FLOAT) AS TEVKIFATTUTARI,CAST(0 AS INT) AS EPOSTAGONDERILDIMI,CAST('' AS NVARCHAR(50)) AS EPOSTAACIKLAMA," +
									"MUSTERI.UNVAN,CAST('E' AS NVARCHAR(5)) AS GELENMI " +
									"    FROM CARIHAREKETLER,MUSTERI WHERE CARIHAREKETLER.MUSTERIKODU=MUSTERI.MUSTERIKODU " +
									" AND CARIHAREKETLER.IPTAL=0 " +sqlFiltrePlasiyerKodu+
									" GROUP BY CARIHAREKETLER.MUSTERIKODU,MUSTERI.UNVAN");
					}

					// Dropping ID and adding it back as an IDENTITY column renumbers rows from 1
					// in both branches. The primary key can only be added once the new column
					// exists, so these three statements must stay in this order.
					clsIslemler.sqlCalistir("ALTER TABLE CARIHAREKETLER DROP COLUMN ID",false);
					clsIslemler.sqlCalistir("ALTER TABLE CARIHAREKETLER ADD ID INT IDENTITY(1,1) NOT NULL",false);
					clsIslemler.sqlCalistir("ALTER TABLE CARIHAREKETLER ADD CONSTRAINT PK_CARIHAREKETLER PRIMARY KEY (ID)",false);
					clsIslemler.sqlCalistir("CREATE INDEX CARIHAREKETLER_QUERY ON CARIHAREKETLER (MUSTERIKODU ASC,TARIH ASC,EVRAKTIPI ASC)",false);
					lblMesaj.Text = "Cari Hareket Indexlendi";

					Cursor.Current = Cursors.Default;
					btnMusteriCek.Visible = false;
				}
				else
				{
					lblMesaj.Text = "Aktarılmamış Evrak Var";
					MessageBox.Show("Aktarılmamış Evraklarınız Var Veri Çekemezsiniz.");
				}
			}
		}

		/// <summary>
		/// Pulls campaigns, discounts, extra conditions and mixed-box data in one connected pass.
		/// </summary>
		private void btnKampanyaCek_Click(object sender, System.EventArgs e)
		{
			lblMesaj.Text = "Bağlantı Testi";
			if (clsIslemler.baglantiVarmi(chkBaglantiDurumu.Checked) == true)
			{
				Application.DoEvents();
				lblMesaj.Text = "Bağlantı Testi Başarılı";
				btnKampanyaCek.Enabled = false;
				Cursor.Current = Cursors.WaitCursor;

				lblMesaj.Text = "Kampanyalar Çekiliyor";
				clsIslemler.TabloCekSirket("KAMPANYALAR","SET DATEFORMAT ymd SELECT * FROM KAMPANYALAR");

				lblMesaj.Text = "Kampanyalar Çekildi";


				lblMesaj.Text = "Iskontolar Çekiliyor";
				// A row is current when it started on or before now and its end date is either
				// today or later, or NULL. A NULL end date means the discount has no end.
				clsIslemler.TabloCekSirket("ISKONTOLAR","SET DATEFORMAT ymd SELECT * FROM ISKONTOLAR WHERE BASLANGICTARIHI<=GETDATE() AND (BITISTARIHI>=GETDATE() OR BITISTARIHI IS NULL)");

				lblMesaj.Text = "Iskontolar Çekildi";
				clsIslemler.sqlCalistir("CREATE INDEX ISKONTOLAR_QUERY ON CARIHAREKETLER (MUSTERIKODU ASC,STOKKODU ASC,KATEGORIKODU ASC)",false);





				lblMesaj.Text = "Ek Koşullar Çekiliyor";
				clsIslemler.TabloCekSirket("EKKOSULLAR","SET DATEFORMAT ymd SELECT * FROM EKKOSULLAR WHERE BASLANGICTARIHI<=GETDATE() AND (BITISTARIHI>=GETDATE() OR BITISTARIHI IS NULL)");

				lblMesaj.Text = "Ek Koşullar Çekildi";


				lblMesaj.Text = "Karma Koli Çekiliyor";
				clsIslemler.TabloCekSirket("KARMAKOLI","SET DATEFORMAT ymd SELECT * FROM KARMAKOLI");

				lblMesaj.Text = "Karma Koli Çekildi";

				Cursor.Current = Cursors.Default;
				btnKampanyaCek.Visible = false;
			}
		}

		/// <summary>
		/// Pulls the lookup and parameter tables. It then runs the document-series round trip, and
		/// reloads salesperson settings last so they are read from the freshly fetched tables.
		/// </summary>
		private void btnParametreCek_Click(object sender, System.EventArgs e)
		{
			lblMesaj.Text = "Bağlantı Testi";
			if (clsIslemler.baglantiVarmi(chkBaglantiDurumu.Checked) == true)
			{
				Application.DoEvents();
				lblMesaj.Text = "Bağlantı Testi Başarılı";
				btnParametreCek.Enabled = false;
				Cursor.Current = Cursors.WaitCursor;

				lblMesaj.Text = "Kasalar Çekiliyor";
				clsIslemler.TabloCekSirket("KASAKODLARI","SET DATEFORMAT ymd SELECT * FROM KASAKODLARI");

				lblMesaj.Text = "Kasalar Çekildi";


				lblMesaj.Text = "Kdv Oranları Çekiliyor";
				clsIslemler.TabloCekSirket("KDVORANLARI","SET DATEFORMAT ymd SELECT * FROM KDVORANLARI");

				lblMesaj.Text = "Kdv Oranları Çekildi";


				lblMesaj.Text = "Ödeme Tipleri Çekiliyor";
				clsIslemler.TabloCekSirket("ODEMETIPLERI","SET DATEFORMAT ymd SELECT * FROM ODEMETIPLERI");

				lblMesaj.Text = "Ödeme Tipleri Çekildi";


				lblMesaj.Text = "Özel Kodlar Çekiliyor";
				clsIslemler.TabloCekSirket("OZELKODLAR","SET DATEFORMAT ymd SELECT * FROM OZELKODLAR");

				lblMesaj.Text = "Özel Kodlar Çekildi";


				lblMesaj.Text = "Parametreler Çekiliyor";
				clsIslemler.TabloCekSirket("PARAMETRELER","SET DATEFORMAT ymd SELECT * FROM PARAMETRELER");

				lblMesaj.Text = "Parametreler Çekildi";


				lblMesaj.Text = "Parametrelerimiz Çekiliyor";
				clsIslemler.TabloCekSirket("PARAMETRELERIMIZ","SET DATEFORMAT ymd SELECT * FROM PARAMETRELERIMIZ");

				lblMesaj.Text = "Parametrelerimiz Çekildi";



				lblMesaj.Text = "Dövizler Çekiliyor";
				clsIslemler.TabloCekSirket("DOVIZLER","SET DATEFORMAT ymd SELECT * FROM DOVIZLER");

				lblMesaj.Text = "Dövizler Çekildi";


				lblMesaj.Text = "Döviz Kurları Çekiliyor";
				// Both bounds are built from the device clock, so only rates dated on the device's
				// current day come down.
				clsIslemler.TabloCekSirket("DOVIZKURLARI","SET DATEFORMAT ymd SELECT * FROM DOVIZKURLARI WHERE TARIH BETWEEN '" + string.Format("{0:yyyy-MM-dd 00:00:00}", DateTime.Now) + "' AND '" + string.Format("{0:yyyy-MM-dd 23:59:29}", DateTime.Now) + "'");

				lblMesaj.Text = "Döviz Kurları Çakildi";

				lblMesaj.Text = "Plasiyerler Çekiliyor";
				clsIslemler.TabloCekSirket("PLASIYERLER","SET DATEFORMAT ymd SELECT * FROM PLASIYERLER");

				lblMesaj.Text = "Plasiyerler Çekildi";

				lblMesaj.Text = "Şubeler Çekiliyor";
				clsIslemler.TabloCekSirket("SUBELER","SET DATEFORMAT ymd SELECT * FROM SUBELER");

				lblMesaj.Text = "Şubeler Çekildi";

				lblMesaj.Text = "Menüler Çekiliyor";
				// Menu rows are limited to the signed-in salesperson. Only ID, MENUADI and SIRA
				// are kept.
				clsIslemler.TabloCekSirket("MENU","SET DATEFORMAT ymd SELECT ID,MENUADI,SIRA FROM MENU WHERE PLASIYERKODU='" + sqlMetin(frmGiris.plasiyerKodu) + "'");

				lblMesaj.Text = "Menüler Çekildi";

				lblMesaj.Text = "Adres Kodları Çekiliyor";
				clsIslemler.TabloCekSirket("ADRESKODLARI","SET DATEFORMAT ymd SELECT * FROM ADRESKODLARI");

				lblMesaj.Text = "Adres Kodları Çekildi";

				lblMesaj.Text = "Ftp Çekiliyor";
				clsIslemler.TabloCekSirket("FTPPARAMETRELERI","SET DATEFORMAT ymd SELECT * FROM FTPPARAMETRELERI");

				lblMesaj.Text = "Ftp Çekildi";

				lblMesaj.Text = "Evrak Serileri Gönderiliyor";
				// Series are pushed to the server before they are fetched again below. Reversing
				// this order would read server values that do not yet include the device's last
				// used numbers.
				clsIslemler.evrakSerileriGuncelle();
				lblMesaj.Text = "Evrak Serileri Gönderildi";

				lblMesaj.Text = "Evrak Serileri Tekrar Çekiliyor";
				// The server's FISNO rows for this user are stored locally under the name
				// EVRAKSERITAKIP.
				clsIslemler.TabloCekSirket("EVRAKSERITAKIP","SET DATEFORMAT ymd SELECT ID,TIPI,EVRAKTIPI,NORMALIADE,EVRAKSERI,EVRAKSIRA,OZELKOD FROM FISNO WHERE KULLANICIKODU='" + sqlMetin(frmGiris.plasiyerKodu) + "'");

				lblMesaj.Text = "Evrak Serileri Tekrar Çekildi";

				// base.Name is the form's Name property, which InitializeComponent sets to
				// "frmAktarma".
				clsIslemler.plasiyerBilgileriYukle(base.Name);

				Cursor.Current = Cursors.Default;
				btnParametreCek.Visible = false;
			}
		}

		/// <summary>
		/// Fetches five template and system tables through TabloCekNorvelia. Each call passes an
		/// empty second argument, unlike the company fetches, which pass a query.
		/// </summary>
		private void btnNorvelia_Click(object sender, System.EventArgs e)
		{
			lblMesaj.Text = "Bağlantı Testi";
			if (clsIslemler.baglantiVarmi(chkBaglantiDurumu.Checked) == true)
			{
				Application.DoEvents();
				lblMesaj.Text = "Bağlantı Testi Başarılı";
				btnNorvelia.Enabled = false;
				Cursor.Current = Cursors.WaitCursor;

				lblMesaj.Text = "Şablon Detay Çekiliyor";
				clsIslemler.TabloCekNorvelia("SABLONDETAY","");

				lblMesaj.Text = "Şablon Detay Çekildi";


				lblMesaj.Text = "Şablon Master Çekiliyor";
				clsIslemler.TabloCekNorvelia("SABLONMASTER","");

				lblMesaj.Text = "Şablon Master Çekildi";



				lblMesaj.Text = "Kullanıcılar Çekiliyor";
				clsIslemler.TabloCekNorvelia("KULLANICILAR","");

				lblMesaj.Text = "Kullanıcılar Çekildi";




				lblMesaj.Text = "Ticari Sistem Çekiliyor";
				clsIslemler.TabloCekNorvelia("TICARISISTEM","");

				lblMesaj.Text = "Ticari Sistem Çekildi";




				lblMesaj.Text = "Şirketler Çekiliyor";
				clsIslemler.TabloCekNorvelia("SIRKETLER","");

				lblMesaj.Text = "Şirketler Çekildi";



				Cursor.Current = Cursors.Default;
				btnNorvelia.Visible = false;
			}
		}

		/// <summary>
		/// Order details go before their masters, and series are refreshed afterwards so they
		/// reflect the numbers just used. chkAktarilaniSil is hidden and unchecked at design time,
		/// so false is passed unless code changes it.
		/// </summary>
		private void btnSiparisGonder_Click(object sender, System.EventArgs e)
		{
			lblMesaj.Text = "Bağlantı Testi";
			if (clsIslemler.baglantiVarmi(chkBaglantiDurumu.Checked) == true)
			{
				Application.DoEvents();
				lblMesaj.Text = "Bağlantı Testi Başarılı";
				Cursor.Current = Cursors.WaitCursor;
				btnSiparisGonder.Enabled = false;

				lblMesaj.Text = "SiparisDetay Gönderiliyor";
				clsIslemler.evrakDetayAktarHepsi("SIPARISDETAY", chkAktarilaniSil.Checked);
				lblMesaj.Text = "SiparisDetay Gönderildi";

				lblMesaj.Text = "SiparisMaster Gönderiliyor";
				clsIslemler.evrakMasterAktarHepsi("SIPARISMASTER", "SIPARIS", chkAktarilaniSil.Checked);
				lblMesaj.Text = "SiparisMaster Gönderildi";

				lblMesaj.Text = "Evrak Serileri Çekiliyor";
				clsIslemler.evrakSerileriGuncelle();
				lblMesaj.Text = "Evrak Serileri Çekildi";



				Cursor.Current = Cursors.Default;
				btnSiparisGonder.Visible = false;
			}
		}

		/// <summary>
		/// Sends invoice lines, then invoice and waybill masters. Both master calls pass "FATURA"
		/// as the second argument. After that it sends size movements, customer updates and
		/// reminders, refreshes the series, and sends GPS data, all in one connected pass.
		/// </summary>
		private void btnFaturaGonder_Click(object sender, System.EventArgs e)
		{
			lblMesaj.Text = "Bağlantı Testi";
			if (clsIslemler.baglantiVarmi(chkBaglantiDurumu.Checked) == true)
			{
				Application.DoEvents();
				lblMesaj.Text = "Bağlantı Testi Başarılı";
				Cursor.Current = Cursors.WaitCursor;
				btnFaturaGonder.Enabled = false;

				lblMesaj.Text = "Stokhar Gönderiliyor";
				clsIslemler.evrakDetayAktarHepsi("STOKHAR",chkAktarilaniSil.Checked);
				lblMesaj.Text = "Stokhar Gönderildi";

				lblMesaj.Text = "FaturaMaster Gönderiliyor";
				clsIslemler.evrakMasterAktarHepsi("FATURAMASTER","FATURA",chkAktarilaniSil.Checked);
				lblMesaj.Text = "FaturaMaster Gönderildi";


				lblMesaj.Text = "IrsaliyeMaster Gönderiliyor";
				clsIslemler.evrakMasterAktarHepsi("IRSALIYEMASTER","FATURA",chkAktarilaniSil.Checked);
				lblMesaj.Text = "IrsaliyeMaster Gönderildi";

				lblMesaj.Text = "Beden Hareketleri Gönderiliyor";
				clsIslemler.stokhar_Beden_hareket_aktar("","","",true);
				lblMesaj.Text = "Beden Hareketleri Gönderildi";

				lblMesaj.Text = "Müşteri Güncelleme Gönderiliyor";
				clsIslemler.musteriGuncellemeAktar();
				lblMesaj.Text = "Müşteri Güncelleme Gönderildi";

				lblMesaj.Text = "Hatırlatmalar gönderiliyor";
				clsIslemler.hatirlatmalar();
				lblMesaj.Text = "Hatırlatmalar gönderlidi";

				lblMesaj.Text = "evrak Serileri Çekiliyor";
				clsIslemler.evrakSerileriGuncelle();
				lblMesaj.Text = "Evrak Serileri Çekildi";


				lblMesaj.Text = "GPS Gönderiliyor";
				clsIslemler.gpsGonder();
				lblMesaj.Text = "GPS Gönderildi";


				Cursor.Current = Cursors.Default;
				btnFaturaGonder.Visible = false;
			}
		}

		/// <summary>
		/// Collections go out in a single cariHareketAktarHepsi call. A successful run here clears
		/// the condition that blocks btnMusteriCek_Click.
		/// </summary>
		private void btnTahsilatGonder_Click(object sender, System.EventArgs e)
		{
			lblMesaj.Text = "Bağlantı Testi";
			if (clsIslemler.baglantiVarmi(chkBaglantiDurumu.Checked) == true)
			{
				Application.DoEvents();
				lblMesaj.Text = "Bağlantı Testi Başarılı";
				Cursor.Current = Cursors.WaitCursor;
				btnTahsilatGonder.Enabled = false;

				lblMesaj.Text = "Tahsilatlar Gönderiliyor";
				clsIslemler.cariHareketAktarHepsi(chkAktarilaniSil.Checked);
				lblMesaj.Text = "Tahsilatlar Gönderildi";


				Cursor.Current = Cursors.Default;
				btnTahsilatGonder.Visible = false;
			}
		}

		/// <summary>
		/// Sends visits, second visit records and signatures, then uploads photos for DATMASTER
		/// over FTP. The connection checkbox value is passed through so the upload can use the same
		/// side.
		/// </summary>
		private void btnZiyaretGonder_Click(object sender, System.EventArgs e)
		{
			lblMesaj.Text = "Bağlantı Testi";
			if (clsIslemler.baglantiVarmi(chkBaglantiDurumu.Checked) == true)
			{
				Application.DoEvents();
				lblMesaj.Text = "Bağlantı Testi Başarılı";
				Cursor.Current = Cursors.WaitCursor;
				btnZiyaretGonder.Enabled = false;

				lblMesaj.Text = "Ziyaretler Gönderiliyor";
				clsIslemler.ziyaterAktarHepsi();
				lblMesaj.Text = "Ziyaretler Gönderildi";

				lblMesaj.Text = "Ziyaretler2 Gönderiliyor";
				clsIslemler.ziyaret2AktarHepsi();
				lblMesaj.Text = "Ziyaretler2 Gönderildi";

				lblMesaj.Text = "Imzalar Gönderiliyor";
				clsIslemler.imzaAktar();
				lblMesaj.Text = "Imzalar Gönderildi";


				string adetKontrol = "DATMASTER";
				lblMesaj.Text = "DAT Foto Gönderiliyor";
				clsIslemler.fotolariFtpIleGonder(adetKontrol, chkBaglantiDurumu.Checked);
				lblMesaj.Text = "DAT Foto Gönderildi";

				Cursor.Current = Cursors.Default;
				btnZiyaretGonder.Visible = false;
			}
		}

		/// <summary>
		/// Sends counts, then the count's faulty serial records, then production, each with the
		/// same delete flag.
		/// </summary>
		private void btnSayimGonder_Click(object sender, System.EventArgs e)
		{
			lblMesaj.Text = "Bağlantı Testi";
			if (clsIslemler.baglantiVarmi(chkBaglantiDurumu.Checked) == true)
			{
				Application.DoEvents();
				lblMesaj.Text = "Bağlantı Testi Başarılı";
				Cursor.Current = Cursors.WaitCursor;
				btnSayimGonder.Enabled = false;

				lblMesaj.Text = "Sayım Gönderiliyor";
				clsIslemler.sayimAktarHepsi(chkAktarilaniSil.Checked);
				lblMesaj.Text = "Sayım Gönderildi";

				lblMesaj.Text = "Sayım Serileri Gönderiliyor";
				clsIslemler.sayimHataliSerilerAktarHepsi(chkAktarilaniSil.Checked);
				lblMesaj.Text = "Sayım Serileri Gönderildi";

				lblMesaj.Text = "Üretim Gönderiliyor";
				clsIslemler.uretimAktar(chkAktarilaniSil.Checked);
				lblMesaj.Text = "Üretim Gönderildi";


				Cursor.Current = Cursors.Default;
				btnSayimGonder.Visible = false;
			}
		}

		/// <summary>
		/// Depot transfer documents go out in a single datAktarHepsi call.
		/// </summary>
		private void btnDatGonder_Click(object sender, System.EventArgs e)
		{
			lblMesaj.Text = "Bağlantı Testi";
			if (clsIslemler.baglantiVarmi(chkBaglantiDurumu.Checked) == true)
			{
				Application.DoEvents();
				lblMesaj.Text = "Bağlantı Testi Başarılı";
				Cursor.Current = Cursors.WaitCursor;
				btnDatGonder.Enabled = false;

				lblMesaj.Text = "DAT Gönderiliyor";
				clsIslemler.datAktarHepsi(chkAktarilaniSil.Checked);
				lblMesaj.Text = "DAT Gönderildi";


				Cursor.Current = Cursors.Default;
				btnDatGonder.Visible = false;
			}
		}

		private void btnKapat_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Sends STOKHAR details before IRSALIYEMASTER, this time with "IRSALIYE" as the second
		/// argument. btnFaturaGonder_Click sends the same waybill master table with "FATURA".
		/// </summary>
		private void btnIrsaliyeGonder_Click(object sender, System.EventArgs e)
		{
			lblMesaj.Text = "Bağlantı Testi";
			if (clsIslemler.baglantiVarmi(chkBaglantiDurumu.Checked) == true)
			{
				Application.DoEvents();
				lblMesaj.Text = "Bağlantı Testi Başarılı";
				btnIrsaliyeGonder.Enabled = false;
				Cursor.Current = Cursors.WaitCursor;

				lblMesaj.Text = "Stokhar Gönderiliyor";
				clsIslemler.evrakDetayAktarHepsi("STOKHAR", chkAktarilaniSil.Checked);
				lblMesaj.Text = "Stokhar Gönderildi";

				lblMesaj.Text = "IrsaliyeMaster Gönderiliyor";
				clsIslemler.evrakMasterAktarHepsi("IRSALIYEMASTER", "IRSALIYE", chkAktarilaniSil.Checked);
				lblMesaj.Text = "IrsaliyeMaster Gönderilidi";

				Cursor.Current = Cursors.Default;
				btnIrsaliyeGonder.Visible = false;
			}
		}

		/// <summary>
		/// Loads everything for a fresh start and then marks the day as open in ACILISKAPANIS.
		/// Unsent movements are sent first so btnMusteriCek_Click will not refuse to fetch. The
		/// handlers are called directly, so they run even if their buttons are hidden. Each one
		/// still does its own connection test.
		/// </summary>
		private void btnTopluVeriCek_Click(object sender, System.EventArgs e)
		{
			lblMesaj.Text = "Gönderi Başlıyor";
			Application.DoEvents();
			lblMesaj.Text = "Bağlantı Testi";

			if (clsIslemler.baglantiVarmi(chkBaglantiDurumu.Checked) == true)
			{
				lblMesaj.Text = "Bağlantı Testi Başarılı";
				if (clsIslemler.aktarilmamisCariHareketVarmi() == true)
				{
					lblMesaj.Text = "Evrak Var Aktarım Başlıyor";
					btnTumVerileriAktar_Click(sender, e);
					lblMesaj.Text = "Evraklar Aktarıldı";
				}

				Cursor.Current = Cursors.WaitCursor;
				btnTopluVeriCek.Enabled = false;

				// chkSadeceGerekliler starts checked, so parameters and templates are skipped
				// unless the user clears the box.
				if (chkSadeceGerekliler.Checked == false)
				{
					btnParametreCek_Click(sender, e);
					btnNorvelia_Click(sender, e);
				}
				// Vehicle stock follows the general stock tables, and customers follow prices.
				// Campaigns come last.
				btnStokCek_Click(sender, e);
				btnStokCek2_Click(sender, e);
				btnFiyatCek_Click(sender, e);
				btnMusteriCek_Click(sender, e);
				btnKampanyaCek_Click(sender, e);
				Cursor.Current = Cursors.Default;
				btnTopluVeriCek.Visible = false;

				// Runs with no WHERE clause, so every row in ACILISKAPANIS is set to open.
				clsIslemler.sqlCalistir("UPDATE ACILISKAPANIS SET ACILIS=1,KAPANIS=0",false);
			}
		}

		/// <summary>
		/// Calls each send handler in turn, then optionally marks the day as closed. A handler
		/// whose own connection test fails just skips its part, and the rest still run.
		/// </summary>
		private void btnTumVerileriAktar_Click(object sender, System.EventArgs e)
		{
			lblMesaj.Text = "Bağlantı Testi";
			Application.DoEvents();
			if (clsIslemler.baglantiVarmi(chkBaglantiDurumu.Checked) == true)
			{
				lblMesaj.Text = "Bağlantı Testi Başarılı";
				Cursor.Current = Cursors.WaitCursor;
				btnTumVerileriAktar.Enabled = false;

				btnSiparisGonder_Click(sender, e);
				btnFaturaGonder_Click(sender, e);
				btnTahsilatGonder_Click(sender, e);
				btnIrsaliyeGonder_Click(sender, e);
				btnZiyaretGonder_Click(sender, e);
				btnSayimGonder_Click(sender, e);
				btnDatGonder_Click(sender, e);
				btnImzaGonder_Click(sender, e);
				Cursor.Current = Cursors.Default;
				btnTumVerileriAktar.Visible = false;

				// chkKapanis is hidden at design time and starts unchecked, so the closing update
				// runs only if code checks it.
				if (chkKapanis.Checked == true)
				{
					clsIslemler.sqlCalistir("UPDATE ACILISKAPANIS SET KAPANIS=1,ACILIS=0",false);
				}
			}
		}

		/// <summary>
		/// Keeps only price lists valid right now. Because both bounds are compared, a NULL
		/// BITISTARIHI makes the comparison unknown and that row is left out.
		/// </summary>
		private void btnFiyatCek_Click(object sender, System.EventArgs e)
		{
			lblMesaj.Text = "Bağlantı Testi";
			if (clsIslemler.baglantiVarmi(chkBaglantiDurumu.Checked) == true)
			{
				Application.DoEvents();
				lblMesaj.Text = "Bağlantı Testi Başarılı";
				btnFiyatCek.Enabled = false;
				Cursor.Current = Cursors.WaitCursor;

				lblMesaj.Text = "Fiyatlar Çekiliyor";
				clsIslemler.TabloCekSirket("STOK_FIYAT_LISTELERI","SET DATEFORMAT ymd SELECT * FROM STOK_FIYAT_LISTELERI WHERE (BASLANGICTARIHI <= GETDATE()) AND (BITISTARIHI >= GETDATE())");
				lblMesaj.Text = "Fiyatlar Çekildi";

				clsIslemler.sqlCalistir("CREATE INDEX SFL_QUERY ON STOK_FIYAT_LISTELERI (STOKKODU ASC, BIRIMLER ASC, MUSTERIKODU ASC,OZELKOD ASC,TIPI DESC)",false);
				lblMesaj.Text = "Fiyatlar Indexlendi";


				Cursor.Current = Cursors.Default;
				btnFiyatCek.Visible = false;
			}
		}

		/// <summary>
		/// Opens the database tools form modally and waits until it closes.
		/// </summary>
		private void btnDbClean_Click(object sender, System.EventArgs e)
		{
			frmDbTemizleme f = new frmDbTemizleme();
			f.ShowDialog();
		}

		/// <summary>
		/// Has no connection test of its own and does not change the cursor. It uploads signatures
		/// for three master tables and photos for FATURAMASTER. The button ends up hidden but
		/// enabled, so a direct call from btnTumVerileriAktar_Click still works later.
		/// </summary>
		private void btnImzaGonder_Click(object sender, System.EventArgs e)
		{
			Application.DoEvents();
			lblMesaj.Text = "Imzalar Gonderiliyor";

			btnImzaGonder.Enabled = false;
			clsIslemler.imzalariFtpIleGonder("FATURAMASTER", chkBaglantiDurumu.Checked);
			clsIslemler.imzalariFtpIleGonder("SIPARISMASTER", chkBaglantiDurumu.Checked);
			clsIslemler.imzalariFtpIleGonder("IRSALIYEMASTER", chkBaglantiDurumu.Checked);
			clsIslemler.fotolariFtpIleGonder("FATURAMASTER", chkBaglantiDurumu.Checked);
			btnImzaGonder.Visible = false;
			btnImzaGonder.Enabled = true;

			lblMesaj.Text = "Imzalar Gonderildi";
		}

		/// <summary>
		/// The GPS button is never disabled or hidden, so GPS can be sent any number of times. The
		/// check here uses the Mesajsiz variant.
		/// </summary>
		private void btnGPSGonder_Click(object sender, System.EventArgs e)
		{
			Application.DoEvents();
			if (clsIslemler.baglantiVarmiMesajsiz(chkBaglantiDurumu.Checked) == true)
			{
				lblMesaj.Text = "GPS Gönderiliyor";
				clsIslemler.gpsGonder();
				lblMesaj.Text = "GPS Gönderildi";
			}
		}

		/// <summary>
		/// Builds the vehicle stock table for the salesperson's exit depot, and the return depot
		/// when it is a different one. Each row carries the depot quantity plus today's loaded,
		/// returned and BIREBIR-returned amounts. The same pass also fetches this salesperson's
		/// active reminders.
		/// </summary>
		private void btnStokCek2_Click(object sender, System.EventArgs e)
		{
			lblMesaj.Text = "Bağlantı Testi";
			if (clsIslemler.baglantiVarmi(chkBaglantiDurumu.Checked) == true)
			{
				Application.DoEvents();
				lblMesaj.Text = "Bağlantı Testi Başarılı";
				btnStokCek2.Enabled = false;
				Cursor.Current = Cursors.WaitCursor;

				string depoSql = "";

				// With exit depot D1 and return depot D2, this gives " AND (DEPOLAR.DEPOKODU='D1'
				// OR DEPOLAR.DEPOKODU='D2')". When both are D1, only D1 is kept, so stock rows are
				// not repeated for the same depot.
				if (PlasiyerBilgileri.plasiyerCikisDepo != PlasiyerBilgileri.plasiyeriadeDepo)
				{
					depoSql = " AND (DEPOLAR.DEPOKODU='" + sqlMetin(PlasiyerBilgileri.plasiyerCikisDepo) + "' OR DEPOLAR.DEPOKODU='" + sqlMetin(PlasiyerBilgileri.plasiyeriadeDepo) + "')";
				}
				else
				{
					depoSql = " AND (DEPOLAR.DEPOKODU='" + sqlMetin(PlasiyerBilgileri.plasiyerCikisDepo) + "')";
				}

				// These subqueries are correlated on STOK.STOKKODU. They count only rows whose
				// TARIH falls on the server's current calendar day, by comparing YEAR, MONTH and
				// DAY separately. ISNULL turns "no rows" into 0.
				string sqlYuklenenMiktar = ",ISNULL((SELECT SUM(SHDT.MIKTAR) FROM STOKHAR SHDT WHERE SHDT.EVRAKTIPI='DEPOTRANSFER' AND SHDT.DEPOKODU='" + sqlMetin(PlasiyerBilgileri.plasiyerCikisDepo) + "' AND YEAR(SHDT.TARIH)=YEAR(GETDATE()) AND MONTH(SHDT.TARIH)=MONTH(GETDATE()) AND DAY(SHDT.TARIH)=DAY(GETDATE())AND SHDT.GIRISCIKISTIPI='GIRIS' AND STOK.STOKKODU=SHDT.STOKKODU),0) AS YUKLENENMIKTAR";
				string sqlIadeMiktar = ",ISNULL((SELECT SUM(SHDT.MIKTAR) FROM STOKHAR SHDT WHERE SHDT.EVRAKTIPI='FATURA' AND SHDT.NORMALIADE='IADE' AND SHDT.DEPOKODU='" + sqlMetin(PlasiyerBilgileri.plasiyeriadeDepo) + "' AND YEAR(SHDT.TARIH)=YEAR(GETDATE()) AND MONTH(SHDT.TARIH)=MONTH(GETDATE()) AND DAY(SHDT.TARIH)=DAY(GETDATE())AND SHDT.GIRISCIKISTIPI='GIRIS' AND STOK.STOKKODU=SHDT.STOKKODU),0) AS IADEMIKTAR";
				string sqlIadeMiktarBireBir = ",ISNULL((SELECT SUM(SHDT.MIKTAR) FROM STOKHAR SHDT WHERE SHDT.EVRAKTIPI='FATURA' AND SHDT.NORMALIADE='IADE' AND SHDT.DEPOKODU='" + sqlMetin(PlasiyerBilgileri.plasiyeriadeDepo) + "' AND YEAR(SHDT.TARIH)=YEAR(GETDATE()) AND MONTH(SHDT.TARIH)=MONTH(GETDATE()) AND DAY(SHDT.TARIH)=DAY(GETDATE())AND SHDT.GIRISCIKISTIPI='GIRIS' AND STOK.STOKKODU=SHDT.STOKKODU AND SHDT.BIREBIR=1),0) AS BIREBIR";


				lblMesaj.Text = "Araç Stok Çekiliyor";
				// STOK has no join condition to DEPOLAR, so each stock is paired with every depot
				// left by depoSql. The BARKODLAR join keeps only stocks that have a barcode, and
				// GROUP BY folds multiple barcode rows into one. Any new non-aggregated column in
				// the SELECT must also be added to the GROUP BY, or SQL Server rejects the query.
				string sqlcumle = "SET DATEFORMAT ymd SELECT STOK.STOKKODU,STOK.STOKADI,STOK.OZELKOD1,STOK.ANAKATEGORIKODU,STOK.ALTKATEGORIKODU1,STOK.ALTKATEGORIKODU2,STOK.KAMPANYAKODU,STOK.ISKONTOKODU, dbo.DepodakiMiktarTarihli(STOK.STOKKODU,DEPOLAR.DEPOKODU,'01.01.1900',GETDATE()) AS MIKTAR" + sqlYuklenenMiktar + sqlIadeMiktar +
					", BIRIMLER.BIRIMKODU AS USTBIRIMKODU,DEPOLAR.DEPOKODU,DEPOLAR.DEPOADI, dbo.stokBirimBarkod(STOK.STOKKODU,BIRIMLER.BIRIMKODU) AS BARKOD, STOK.STOKSEVIYESI,STOK.STOKSEVIYESIBIRIMI,STOK.PKDV,STOK.PIADEKDV,STOK.ALISKDV,STOK.SATISKDV,STOK.IADEKDV,STOK.KARMAKOLI,STOK.SERITAKIP,STOK.LOTTAKIP,STOK.SATISDURSUN,STOK.RENKTAKIP,STOK.BEDENTAKIP,STOK.RENKKODU,STOK.BEDENKODU,STOK.SEZONKODU,STOK.MODELKODU,STOK.STOKVADE,STOK.DIPFIYAT,STOK.NEGATIFSATIS"+sqlIadeMiktarBireBir+
					" FROM STOK,BIRIMLER,BARKODLAR,DEPOLAR WHERE BIRIMLER.BIRIMKODU=STOK.STOKSEVIYESIBIRIMI AND BARKODLAR.STOKKODU=STOK.STOKKODU AND STOK.SATISDURSUN=0 AND STOK.AKTIF=1 " + depoSql +
						" GROUP BY STOK.STOKKODU,STOK.STOKADI,STOK.ANAKATEGORIKODU,STOK.ALTKATEGORIKODU1,STOK.ALTKATEGORIKODU2,STOK.KAMPANYAKODU,STOK.ISKONTOKODU,BIRIMLER.BIRIMKODU,DEPOLAR.DEPOADI,DEPOLAR.DEPOKODU,STOK.STOKSEVIYESI,STOK.STOKSEVIYESIBIRIMI,STOK.PKDV,STOK.PIADEKDV,STOK.ALISKDV,STOK.SATISKDV,STOK.IADEKDV,STOK.KARMAKOLI,STOK.SERITAKIP,STOK.LOTTAKIP,STOK.SATISDURSUN,STOK.RENKTAKIP,STOK.BEDENTAKIP,STOK.RENKKODU,STOK.BEDENKODU,STOK.SEZONKODU,STOK.MODELKODU,STOK.STOKVADE,STOK.DIPFIYAT,STOK.NEGATIFSATIS,STOK.OZELKOD1 ORDER BY STOK.STOKADI ASC";

				clsIslemler.TabloCekSirket("ARACSTOK",sqlcumle);
				lblMesaj.Text = "Araç Stok Çekildi";
				clsIslemler.sqlCalistir("CREATE INDEX ARACSTOK_QUERY ON ARACSTOK (BARKOD ASC,STOKKODU ASC, STOKADI ASC,USTBIRIMKODU ASC,DEPOKODU ASC)",false);
				lblMesaj.Text = "Araç Stok Indexlendi";

				clsIslemler.TabloCekSirket("HATIRLATMALAR","SET DATEFORMAT ymd SELECT * FROM HATIRLATMALAR WHERE AKTIF=1 AND PLASIYERKODU IN ('" + sqlMetin(frmGiris.plasiyerKodu) + "')");

				Cursor.Current = Cursors.Default;
				btnStokCek2.Visible = false;
			}
		}

		/// <summary>
		/// Shows the GPS button only when navigasyonVarmi equals EVET, compared in upper case. It
		/// then calls the checkbox handler so the frmGiris endpoint statics are set before any
		/// transfer.
		/// </summary>
		private void frmAktarma_Load(object sender, System.EventArgs e)
		{
			if(frmGiris.navigasyonVarmi.ToUpper() == "EVET")
			{
				btnGPSGonder.Visible = true;
			}
			else
			{
				btnGPSGonder.Visible = false;
			}

			chkBaglantiDurumu_CheckStateChanged(sender, e);
		}

		/// <summary>
		/// Wired to chkKapanis in InitializeComponent, but does nothing. The checkbox only matters
		/// when btnTumVerileriAktar_Click reads it.
		/// </summary>
		private void chkKapanis_CheckStateChanged(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Deletes the Evraklar folder under the company database path, and then the one under
		/// NorveliaDB next to the executable. Either folder may be missing. CodeBase is used
		/// because it gives the assembly's folder on the device.
		/// </summary>
		private void btnTextDosyalariSil_Click(object sender, System.EventArgs e)
		{
			// The button is disabled while deleting. It is only re-enabled at the end, so an
			// exception from DeleteDirectory leaves it disabled.
			btnTextDosyalariSil.Enabled = false;
			string path;
			path = path = frmGiris.ceSirketDbYol + "Evraklar";

			if (Directory.Exists(path))
			{
				DeleteDirectory(path);
			}

			string uygulamaPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase);

			string path2 = uygulamaPath  + "\\NorveliaDB\\Evraklar";

			if (Directory.Exists(path2))
			{
				DeleteDirectory(path2);
			}
			btnTextDosyalariSil.Enabled = true;
		}

		/// <summary>
		/// Empties a folder bottom-up: files first, then each subfolder by recursion, then the
		/// folder itself. Directory.Delete with false fails on a non-empty folder, so this order is
		/// required. Each step retries once after Thread.Sleep(0), which yields the thread. A
		/// second failure throws to the caller.
		/// </summary>
		static public void DeleteDirectory(string target_dir)
		{
			string[] files = Directory.GetFiles(target_dir);
			string[] dirs = Directory.GetDirectories(target_dir);

			foreach(string file in files)
			{
				try{ File.Delete(file); } catch { System.Threading.Thread.Sleep(0); File.Delete(file); }
			}

			foreach(string dir in dirs)
			{
				try{ DeleteDirectory(dir); } catch { System.Threading.Thread.Sleep(0); DeleteDirectory(dir); }
			}

			try{ Directory.Delete(target_dir, false); } catch { System.Threading.Thread.Sleep(0); Directory.Delete(target_dir, false); }
		}

		/// <summary>
		/// Makes a value fit inside a SQL single-quoted literal. Null becomes an empty string and
		/// each quote is doubled, so O'Neil becomes O''Neil. Every value spliced into a query
		/// string in this form passes through here.
		/// </summary>
		private static string sqlMetin(string deger)
		{
			return deger == null ? "" : deger.Replace("'", "''");
		}

		/// <summary>
		/// Wired to panel2's GotFocus in InitializeComponent, but does nothing.
		/// </summary>
		private void panel2_GotFocus(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Opens the document series form modally.
		/// </summary>
		private void btnEvrakSerileri_Click(object sender, System.EventArgs e)
		{
			frmEvrakSerileri f = new frmEvrakSerileri();
			f.ShowDialog();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a call with disposing true frees the component container. The base class always
			// runs.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Lays out three panels: the fetch buttons in panel1, the send buttons in panel2, and the
		/// tool and close buttons in panel3. The status label and connection checkbox sit on the
		/// form itself. All handlers above are wired here. chkSadeceGerekliler starts checked,
		/// while chkAktarilaniSil and chkKapanis start hidden. Layout is suspended while controls
		/// are added and resumed at the end.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnStokCek = new System.Windows.Forms.Button();
			this.chkBaglantiDurumu = new System.Windows.Forms.CheckBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.chkSadeceGerekliler = new System.Windows.Forms.CheckBox();
			this.btnStokCek2 = new System.Windows.Forms.Button();
			this.btnFiyatCek = new System.Windows.Forms.Button();
			this.chkAktarilaniSil = new System.Windows.Forms.CheckBox();
			this.btnTopluVeriCek = new System.Windows.Forms.Button();
			this.btnNorvelia = new System.Windows.Forms.Button();
			this.btnParametreCek = new System.Windows.Forms.Button();
			this.btnKampanyaCek = new System.Windows.Forms.Button();
			this.btnMusteriCek = new System.Windows.Forms.Button();
			this.btnGPSGonder = new System.Windows.Forms.Button();
			this.btnImzaGonder = new System.Windows.Forms.Button();
			this.btnKapat = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.chkKapanis = new System.Windows.Forms.CheckBox();
			this.btnTumVerileriAktar = new System.Windows.Forms.Button();
			this.btnIrsaliyeGonder = new System.Windows.Forms.Button();
			this.btnDatGonder = new System.Windows.Forms.Button();
			this.btnSayimGonder = new System.Windows.Forms.Button();
			this.btnZiyaretGonder = new System.Windows.Forms.Button();
			this.btnTahsilatGonder = new System.Windows.Forms.Button();
			this.btnFaturaGonder = new System.Windows.Forms.Button();
			this.btnSiparisGonder = new System.Windows.Forms.Button();
			this.panel3 = new System.Windows.Forms.Panel();
			this.btnTextDosyalariSil = new System.Windows.Forms.Button();
			this.btnDbClean = new System.Windows.Forms.Button();
			this.lblMesaj = new System.Windows.Forms.Label();
			this.btnEvrakSerileri = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnStokCek
			// 
			this.btnStokCek.BackColor = System.Drawing.Color.Yellow;
			this.btnStokCek.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
			this.btnStokCek.Location = new System.Drawing.Point(4, 85);
			this.btnStokCek.Name = "btnStokCek";
			this.btnStokCek.Size = new System.Drawing.Size(100, 16);
			this.btnStokCek.TabIndex = 0;
			this.btnStokCek.Text = "STOK ÇEK";
			this.btnStokCek.Click += new System.EventHandler(this.btnStokCek_Click);
			// 
			// chkBaglantiDurumu
			// 
			this.chkBaglantiDurumu.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
			this.chkBaglantiDurumu.Location = new System.Drawing.Point(8, 0);
			this.chkBaglantiDurumu.Name = "chkBaglantiDurumu";
			this.chkBaglantiDurumu.Size = new System.Drawing.Size(105, 20);
			this.chkBaglantiDurumu.TabIndex = 9;
			this.chkBaglantiDurumu.Text = "Uzak";
			this.chkBaglantiDurumu.CheckStateChanged += new System.EventHandler(this.chkBaglantiDurumu_CheckStateChanged);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.panel1.Controls.Add(this.btnEvrakSerileri);
			this.panel1.Controls.Add(this.chkSadeceGerekliler);
			this.panel1.Controls.Add(this.btnStokCek2);
			this.panel1.Controls.Add(this.btnFiyatCek);
			this.panel1.Controls.Add(this.chkAktarilaniSil);
			this.panel1.Controls.Add(this.btnTopluVeriCek);
			this.panel1.Controls.Add(this.btnNorvelia);
			this.panel1.Controls.Add(this.btnParametreCek);
			this.panel1.Controls.Add(this.btnKampanyaCek);
			this.panel1.Controls.Add(this.btnMusteriCek);
			this.panel1.Controls.Add(this.btnStokCek);
			this.panel1.Location = new System.Drawing.Point(5, 21);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(108, 226);
			// 
			// chkSadeceGerekliler
			// 
			this.chkSadeceGerekliler.Checked = true;
			this.chkSadeceGerekliler.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkSadeceGerekliler.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
			this.chkSadeceGerekliler.Location = new System.Drawing.Point(2, 1);
			this.chkSadeceGerekliler.Name = "chkSadeceGerekliler";
			this.chkSadeceGerekliler.Size = new System.Drawing.Size(100, 20);
			this.chkSadeceGerekliler.TabIndex = 25;
			this.chkSadeceGerekliler.Text = "Sadece Gerekliler";
			// 
			// btnStokCek2
			// 
			this.btnStokCek2.BackColor = System.Drawing.Color.Yellow;
			this.btnStokCek2.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
			this.btnStokCek2.Location = new System.Drawing.Point(4, 66);
			this.btnStokCek2.Name = "btnStokCek2";
			this.btnStokCek2.Size = new System.Drawing.Size(100, 16);
			this.btnStokCek2.TabIndex = 24;
			this.btnStokCek2.Text = "ARAÇ STOK YÜKLE";
			this.btnStokCek2.Click += new System.EventHandler(this.btnStokCek2_Click);
			// 
			// btnFiyatCek
			// 
			this.btnFiyatCek.BackColor = System.Drawing.Color.Yellow;
			this.btnFiyatCek.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
			this.btnFiyatCek.Location = new System.Drawing.Point(4, 104);
			this.btnFiyatCek.Name = "btnFiyatCek";
			this.btnFiyatCek.Size = new System.Drawing.Size(100, 16);
			this.btnFiyatCek.TabIndex = 21;
			this.btnFiyatCek.Text = "FİYAT ÇEK";
			this.btnFiyatCek.Click += new System.EventHandler(this.btnFiyatCek_Click);
			// 
			// chkAktarilaniSil
			// 
			this.chkAktarilaniSil.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
			this.chkAktarilaniSil.Location = new System.Drawing.Point(2, 45);
			this.chkAktarilaniSil.Name = "chkAktarilaniSil";
			this.chkAktarilaniSil.Size = new System.Drawing.Size(100, 20);
			this.chkAktarilaniSil.TabIndex = 10;
			this.chkAktarilaniSil.Text = "Aktar/Sil";
			this.chkAktarilaniSil.Visible = false;
			// 
			// btnTopluVeriCek
			// 
			this.btnTopluVeriCek.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
			this.btnTopluVeriCek.Location = new System.Drawing.Point(5, 23);
			this.btnTopluVeriCek.Name = "btnTopluVeriCek";
			this.btnTopluVeriCek.Size = new System.Drawing.Size(100, 16);
			this.btnTopluVeriCek.TabIndex = 6;
			this.btnTopluVeriCek.Text = "Hepsini Yükle";
			this.btnTopluVeriCek.Click += new System.EventHandler(this.btnTopluVeriCek_Click);
			// 
			// btnNorvelia
			// 
			this.btnNorvelia.BackColor = System.Drawing.Color.Yellow;
			this.btnNorvelia.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
			this.btnNorvelia.Location = new System.Drawing.Point(4, 183);
			this.btnNorvelia.Name = "btnNorvelia";
			this.btnNorvelia.Size = new System.Drawing.Size(100, 16);
			this.btnNorvelia.TabIndex = 4;
			this.btnNorvelia.Text = "ŞABLON ÇEK";
			this.btnNorvelia.Click += new System.EventHandler(this.btnNorvelia_Click);
			// 
			// btnParametreCek
			// 
			this.btnParametreCek.BackColor = System.Drawing.Color.Yellow;
			this.btnParametreCek.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
			this.btnParametreCek.Location = new System.Drawing.Point(4, 164);
			this.btnParametreCek.Name = "btnParametreCek";
			this.btnParametreCek.Size = new System.Drawing.Size(100, 16);
			this.btnParametreCek.TabIndex = 3;
			this.btnParametreCek.Text = "PARAMETRE ÇEK";
			this.btnParametreCek.Click += new System.EventHandler(this.btnParametreCek_Click);
			// 
			// btnKampanyaCek
			// 
			this.btnKampanyaCek.BackColor = System.Drawing.Color.Yellow;
			this.btnKampanyaCek.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
			this.btnKampanyaCek.Location = new System.Drawing.Point(4, 144);
			this.btnKampanyaCek.Name = "btnKampanyaCek";
			this.btnKampanyaCek.Size = new System.Drawing.Size(100, 16);
			this.btnKampanyaCek.TabIndex = 2;
			this.btnKampanyaCek.Text = "KAMPANYA  ÇEK";
			this.btnKampanyaCek.Click += new System.EventHandler(this.btnKampanyaCek_Click);
			// 
			// btnMusteriCek
			// 
			this.btnMusteriCek.BackColor = System.Drawing.Color.Yellow;
			this.btnMusteriCek.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
			this.btnMusteriCek.Location = new System.Drawing.Point(4, 124);
			this.btnMusteriCek.Name = "btnMusteriCek";
			this.btnMusteriCek.Size = new System.Drawing.Size(100, 16);
			this.btnMusteriCek.TabIndex = 1;
			this.btnMusteriCek.Text = "CARİ ÇEK";
			this.btnMusteriCek.Click += new System.EventHandler(this.btnMusteriCek_Click);
			// 
			// btnGPSGonder
			// 
			this.btnGPSGonder.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.btnGPSGonder.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
			this.btnGPSGonder.Location = new System.Drawing.Point(8, 48);
			this.btnGPSGonder.Name = "btnGPSGonder";
			this.btnGPSGonder.Size = new System.Drawing.Size(100, 16);
			this.btnGPSGonder.TabIndex = 23;
			this.btnGPSGonder.Text = "GPS GONDER";
			this.btnGPSGonder.Click += new System.EventHandler(this.btnGPSGonder_Click);
			// 
			// btnImzaGonder
			// 
			this.btnImzaGonder.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.btnImzaGonder.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
			this.btnImzaGonder.Location = new System.Drawing.Point(8, 67);
			this.btnImzaGonder.Name = "btnImzaGonder";
			this.btnImzaGonder.Size = new System.Drawing.Size(100, 16);
			this.btnImzaGonder.TabIndex = 22;
			this.btnImzaGonder.Text = "FOTO-İMZA GÖNDER";
			this.btnImzaGonder.Click += new System.EventHandler(this.btnImzaGonder_Click);
			// 
			// btnKapat
			// 
			this.btnKapat.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
			this.btnKapat.Location = new System.Drawing.Point(172, 3);
			this.btnKapat.Name = "btnKapat";
			this.btnKapat.Size = new System.Drawing.Size(53, 16);
			this.btnKapat.TabIndex = 15;
			this.btnKapat.Text = "Kapat";
			this.btnKapat.Click += new System.EventHandler(this.btnKapat_Click);
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(128)));
			this.panel2.Controls.Add(this.chkKapanis);
			this.panel2.Controls.Add(this.btnImzaGonder);
			this.panel2.Controls.Add(this.btnGPSGonder);
			this.panel2.Controls.Add(this.btnTumVerileriAktar);
			this.panel2.Controls.Add(this.btnIrsaliyeGonder);
			this.panel2.Controls.Add(this.btnDatGonder);
			this.panel2.Controls.Add(this.btnSayimGonder);
			this.panel2.Controls.Add(this.btnZiyaretGonder);
			this.panel2.Controls.Add(this.btnTahsilatGonder);
			this.panel2.Controls.Add(this.btnFaturaGonder);
			this.panel2.Controls.Add(this.btnSiparisGonder);
			this.panel2.Location = new System.Drawing.Point(122, 21);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(113, 226);
			this.panel2.GotFocus += new System.EventHandler(this.panel2_GotFocus);
			// 
			// chkKapanis
			// 
			this.chkKapanis.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
			this.chkKapanis.Location = new System.Drawing.Point(6, 3);
			this.chkKapanis.Name = "chkKapanis";
			this.chkKapanis.Size = new System.Drawing.Size(100, 20);
			this.chkKapanis.TabIndex = 26;
			this.chkKapanis.Text = "Kapanış İşlemi";
			this.chkKapanis.Visible = false;
			this.chkKapanis.CheckStateChanged += new System.EventHandler(this.chkKapanis_CheckStateChanged);
			// 
			// btnTumVerileriAktar
			// 
			this.btnTumVerileriAktar.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
			this.btnTumVerileriAktar.Location = new System.Drawing.Point(8, 26);
			this.btnTumVerileriAktar.Name = "btnTumVerileriAktar";
			this.btnTumVerileriAktar.Size = new System.Drawing.Size(100, 16);
			this.btnTumVerileriAktar.TabIndex = 25;
			this.btnTumVerileriAktar.Text = "Hepsini Gönder";
			this.btnTumVerileriAktar.Click += new System.EventHandler(this.btnTumVerileriAktar_Click);
			// 
			// btnIrsaliyeGonder
			// 
			this.btnIrsaliyeGonder.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.btnIrsaliyeGonder.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
			this.btnIrsaliyeGonder.Location = new System.Drawing.Point(8, 144);
			this.btnIrsaliyeGonder.Name = "btnIrsaliyeGonder";
			this.btnIrsaliyeGonder.Size = new System.Drawing.Size(100, 16);
			this.btnIrsaliyeGonder.TabIndex = 20;
			this.btnIrsaliyeGonder.Text = "İRSALİYE GÖNDER";
			this.btnIrsaliyeGonder.Click += new System.EventHandler(this.btnIrsaliyeGonder_Click);
			// 
			// btnDatGonder
			// 
			this.btnDatGonder.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.btnDatGonder.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
			this.btnDatGonder.Location = new System.Drawing.Point(8, 203);
			this.btnDatGonder.Name = "btnDatGonder";
			this.btnDatGonder.Size = new System.Drawing.Size(100, 16);
			this.btnDatGonder.TabIndex = 4;
			this.btnDatGonder.Text = "DEPO TRN. GÖNDER";
			this.btnDatGonder.Click += new System.EventHandler(this.btnDatGonder_Click);
			// 
			// btnSayimGonder
			// 
			this.btnSayimGonder.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.btnSayimGonder.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
			this.btnSayimGonder.Location = new System.Drawing.Point(8, 184);
			this.btnSayimGonder.Name = "btnSayimGonder";
			this.btnSayimGonder.Size = new System.Drawing.Size(100, 16);
			this.btnSayimGonder.TabIndex = 6;
			this.btnSayimGonder.Text = "SAYIM GÖNDER";
			this.btnSayimGonder.Click += new System.EventHandler(this.btnSayimGonder_Click);
			// 
			// btnZiyaretGonder
			// 
			this.btnZiyaretGonder.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.btnZiyaretGonder.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
			this.btnZiyaretGonder.Location = new System.Drawing.Point(8, 164);
			this.btnZiyaretGonder.Name = "btnZiyaretGonder";
			this.btnZiyaretGonder.Size = new System.Drawing.Size(100, 16);
			this.btnZiyaretGonder.TabIndex = 4;
			this.btnZiyaretGonder.Text = "ZİYARET GÖNDER";
			this.btnZiyaretGonder.Click += new System.EventHandler(this.btnZiyaretGonder_Click);
			// 
			// btnTahsilatGonder
			// 
			this.btnTahsilatGonder.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.btnTahsilatGonder.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
			this.btnTahsilatGonder.Location = new System.Drawing.Point(8, 124);
			this.btnTahsilatGonder.Name = "btnTahsilatGonder";
			this.btnTahsilatGonder.Size = new System.Drawing.Size(100, 16);
			this.btnTahsilatGonder.TabIndex = 3;
			this.btnTahsilatGonder.Text = "TAHSİLAT GÖNDER";
			this.btnTahsilatGonder.Click += new System.EventHandler(this.btnTahsilatGonder_Click);
			// 
			// btnFaturaGonder
			// 
			this.btnFaturaGonder.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.btnFaturaGonder.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
			this.btnFaturaGonder.Location = new System.Drawing.Point(8, 105);
			this.btnFaturaGonder.Name = "btnFaturaGonder";
			this.btnFaturaGonder.Size = new System.Drawing.Size(100, 16);
			this.btnFaturaGonder.TabIndex = 2;
			this.btnFaturaGonder.Text = "FATURA GÖNDER";
			this.btnFaturaGonder.Click += new System.EventHandler(this.btnFaturaGonder_Click);
			// 
			// btnSiparisGonder
			// 
			this.btnSiparisGonder.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.btnSiparisGonder.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
			this.btnSiparisGonder.Location = new System.Drawing.Point(8, 86);
			this.btnSiparisGonder.Name = "btnSiparisGonder";
			this.btnSiparisGonder.Size = new System.Drawing.Size(100, 16);
			this.btnSiparisGonder.TabIndex = 1;
			this.btnSiparisGonder.Text = "SİPARİŞ GÖNDER";
			this.btnSiparisGonder.Click += new System.EventHandler(this.btnSiparisGonder_Click);
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(255)));
			this.panel3.Controls.Add(this.btnTextDosyalariSil);
			this.panel3.Controls.Add(this.btnDbClean);
			this.panel3.Controls.Add(this.btnKapat);
			this.panel3.Location = new System.Drawing.Point(5, 251);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(230, 22);
			// 
			// btnTextDosyalariSil
			// 
			this.btnTextDosyalariSil.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
			this.btnTextDosyalariSil.Location = new System.Drawing.Point(56, 2);
			this.btnTextDosyalariSil.Name = "btnTextDosyalariSil";
			this.btnTextDosyalariSil.Size = new System.Drawing.Size(110, 17);
			this.btnTextDosyalariSil.TabIndex = 17;
			this.btnTextDosyalariSil.Text = "Temizle";
			this.btnTextDosyalariSil.Click += new System.EventHandler(this.btnTextDosyalariSil_Click);
			// 
			// btnDbClean
			// 
			this.btnDbClean.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
			this.btnDbClean.Location = new System.Drawing.Point(3, 3);
			this.btnDbClean.Name = "btnDbClean";
			this.btnDbClean.Size = new System.Drawing.Size(50, 16);
			this.btnDbClean.TabIndex = 16;
			this.btnDbClean.Text = "DB İşlem";
			this.btnDbClean.Click += new System.EventHandler(this.btnDbClean_Click);
			// 
			// lblMesaj
			// 
			this.lblMesaj.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblMesaj.Location = new System.Drawing.Point(59, 2);
			this.lblMesaj.Name = "lblMesaj";
			this.lblMesaj.Size = new System.Drawing.Size(176, 17);
			// 
			// btnEvrakSerileri
			// 
			this.btnEvrakSerileri.BackColor = System.Drawing.Color.LimeGreen;
			this.btnEvrakSerileri.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
			this.btnEvrakSerileri.Location = new System.Drawing.Point(3, 203);
			this.btnEvrakSerileri.Name = "btnEvrakSerileri";
			this.btnEvrakSerileri.Size = new System.Drawing.Size(100, 16);
			this.btnEvrakSerileri.TabIndex = 26;
			this.btnEvrakSerileri.Text = "EVRAK SERİLERİ";
			this.btnEvrakSerileri.Click += new System.EventHandler(this.btnEvrakSerileri_Click);
			// 
			// frmAktarma
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(238, 275);
			this.Controls.Add(this.lblMesaj);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.chkBaglantiDurumu);
			this.Name = "frmAktarma";
			this.Text = "AKTARMA";
			this.Load += new System.EventHandler(this.frmAktarma_Load);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
