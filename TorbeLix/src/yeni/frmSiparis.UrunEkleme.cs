/*
 * Lists a customer's account movements for a date range and turns a scanned barcode or typed stock
 * code into an order line. A code entry goes through stokAra, which fills the shared stokBilgileri
 * array, the unit combo and the discount fields. Enter in the quantity, unit and price boxes then
 * chains focus toward btnEkle_Click, which can also run at once when serial reading is on.
 * btnEkle_Click validates the inputs, converts to the base unit, applies clamped cascading
 * discounts and VAT, and may merge with an existing basket row. It then checks vehicle stock and
 * passes the line to evrakDetayKaydetDataTable. stokBilgileriniYukle must run before
 * btnEkle_Click, because btnEkle_Click reads stokBilgileri.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlServerCe;
using System.Web.Services;
using System.Web;
using TorbeLix;
using System.Xml.Serialization;
namespace TorbeLix.yeni
{
	public partial class frmSiparis : Form
	{
		/// <summary>
		/// Fills lv with one row per CARIHAREKETLER movement of musteriKodu between the two date
		/// pickers. It then appends a blank row and three summary rows for debt, credit and balance
		/// in cariDovizTipi.
		/// </summary>
		private void chListele(ListView lv)
		{
			float toplamAlacak = 0;
			float toplamBorc = 0;
			SqlCeConnection myConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);
			try {
				myConnection.Open();
				// The dates are written into the SQL as yyyy-MM-dd literals. ALACAK and BORC come
				// back as money text in CONVERT style 1, which adds thousands separators, and that
				// same text is both shown and parsed into the totals.
				string sqlSelect="SELECT " + 
					"EVRAKSERI, " + 
					"EVRAKSIRANO, " + 
					"TARIH, " + 
					"CONVERT(NVARCHAR,CONVERT(MONEY, ALACAK),1) AS ALACAK, " + 
					"CONVERT(NVARCHAR,CONVERT(MONEY, BORC),1) AS BORC, ACIKLAMA, HAREKETTURU " + 
					"FROM CARIHAREKETLER WHERE MUSTERIKODU=@MUSTERIKODU AND TARIH BETWEEN '"+string.Format("{0:yyyy-MM-dd}",dtpilkTarih.Value)+
					"' AND '" + string.Format("{0:yyyy-MM-dd}", dtpSonTarih.Value) + "'";
				SqlCeCommand myCommand = new SqlCeCommand(sqlSelect, myConnection);
				// A null customer code is sent as an empty string, so the parameter value is never
				// null.
				myCommand.Parameters.AddWithValue("@MUSTERIKODU", musteriKodu ?? "");
				SqlCeDataReader myReader = myCommand.ExecuteReader();
				lv.Items.Clear();
				
				while (myReader.Read()) {
					// Lets the form process pending messages while a long result set is read.
					Application.DoEvents();
					
					// The totals are running float sums of the parsed text, so a value that fails
					// to parse jumps to the catch below and stops the listing partway.
					toplamAlacak = toplamAlacak + float.Parse(myReader["ALACAK"].ToString());
					toplamBorc = toplamBorc + float.Parse(myReader["BORC"].ToString());
					
					ListViewItem myItem = new ListViewItem();
					/*Evrak Seri*/myItem.Text = myReader["EVRAKSERI"].ToString();
					/*Evrak Sira*/myItem.SubItems.Add(myReader["EVRAKSIRANO"].ToString());
					/*Tarih*/myItem.SubItems.Add(string.Format("{0:dd.MM.yyyy}", myReader["TARIH"]));
					/*Alacak*/myItem.SubItems.Add(myReader["ALACAK"].ToString());
					/*Borc*/myItem.SubItems.Add(myReader["BORC"].ToString());
					/*Aciklama*/myItem.SubItems.Add(myReader["ACIKLAMA"].ToString());
					/*Evrak Turu*/myItem.SubItems.Add(myReader["HAREKETTURU"].ToString());
					lv.Items.Add(myItem);
				}
				myReader.Close();
				myConnection.Close();
				
				// The separator and summary rows keep the same seven cells as the data rows (Text
				// plus six sub-items), so the columns stay aligned.
				ListViewItem myBosalt = new ListViewItem();
				myBosalt.Text = "";
				myBosalt.SubItems.Add("");
				myBosalt.SubItems.Add("");
				myBosalt.SubItems.Add("");
				myBosalt.SubItems.Add("");
				myBosalt.SubItems.Add("");
				myBosalt.SubItems.Add("");
				lv.Items.Add(myBosalt);
				
				ListViewItem myBorc = new ListViewItem();
				myBorc.Text = "";
				myBorc.SubItems.Add("");
				myBorc.SubItems.Add("");
				myBorc.SubItems.Add("Borç : ");
				myBorc.SubItems.Add(string.Format("{0:#,##0.00}", toplamBorc));
				myBorc.SubItems.Add(cariDovizTipi);
				myBorc.SubItems.Add("");
				lv.Items.Add(myBorc);
				
				ListViewItem myAlacak = new ListViewItem();
				myAlacak.Text = " ";
				myAlacak.SubItems.Add("");
				myAlacak.SubItems.Add("");
				myAlacak.SubItems.Add("Alacak : ");
				myAlacak.SubItems.Add(string.Format("{0:#,##0.00}", toplamAlacak));
				myAlacak.SubItems.Add(cariDovizTipi);
				myAlacak.SubItems.Add("");
				lv.Items.Add(myAlacak);

				
				
				ListViewItem myToplam = new ListViewItem();
				myToplam.Text = "";
				myToplam.SubItems.Add("");
				myToplam.SubItems.Add("");
				myToplam.SubItems.Add("Toplam : ");
				// Balance is debt minus credit, e.g. borç 150 and alacak 40 give "110.00".
				myToplam.SubItems.Add(string.Format("{0:#,##0.00}",toplamBorc-toplamAlacak));
				myToplam.SubItems.Add(cariDovizTipi);
				myToplam.SubItems.Add("");
				lv.Items.Add(myToplam);
			} catch {
				myConnection.Close();
			}
		}
		
		/// <summary>
		/// Returns true when the first two characters are one of "20" to "29", e.g.
		/// "2812345015003". A null or shorter-than-two string makes Substring throw, which the
		/// catch turns into false.
		/// </summary>
		private bool kiloBarkoduMu(string barkod)
		{
			bool sonuc=false;
			
			string[] barkodTipi={"29","28","27","26","25","24","23","22","21","20"};
			try {
				for (int i=0; i<=barkodTipi.Length-1; i++) {
					if (barkodTipi[i].ToString()==barkod.Substring(0,2)) {
						sonuc=true;
						break;
					} else {
						sonuc=false;
					}
				}
			} catch {
				sonuc=false;
			}
			
			return sonuc;
		}
		
		private void txtBarkod_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Only Enter triggers a lookup; other keys type normally into the box.
			if (e.KeyChar=='\r') {
				string barkod=txtBarkod.Text;
								
				stokAra(barkod, "BARKOD");
			}
		}
				
		/// <summary>
		/// Does nothing for an empty code. It handles only the types "BARKOD" and "STOKKODU"; any
		/// other type just opens and closes the connection.
		/// </summary>
		private void stokAra(string kod, string tipi)
		{
			if (kod!="") {
				SqlCeConnection myConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);
				string sqlSelect = "";
				
				try {
					myConnection.Open();
					if (tipi=="BARKOD") {
						float miktar=1;
						//Kılo barkodu
						try {
							if (kiloBarkoduMu(kod)) {
								// For a weighed barcode, characters 7 to 11 divided by 1000 give
								// the quantity, and the lookup key becomes the first seven
								// characters. E.g. "2812345015003" gives "01500", so the quantity
								// is 1.5 and the key is "2812345". If the barcode is too short or
								// not numeric there, the quantity falls back to 1 and kod stays
								// whole.
								miktar=float.Parse(kod.Substring(7, 5))/1000;
								kod=kod.Substring(0, 7);
							}
						} catch {
							miktar=1;
						}
						
						sqlSelect = "SELECT STOKKODU, BIRIMADI FROM BARKODLAR WHERE BARKOD=@BARKOD";
						SqlCeCommand myCommand = new SqlCeCommand(sqlSelect, myConnection);
						myCommand.Parameters.AddWithValue("@BARKOD", kod);
						SqlCeDataReader myReader = myCommand.ExecuteReader();
						// The barcode's own unit is preselected in the combo, and discounts load
						// before the stock check. An empty stokBilgileri[0] means the stock has no
						// ARACSTOK row in the salesman's depot, and the lookup stops before a
						// quantity is set.
						if (myReader.Read()) {
							stokBilgileriniYukle(myReader["STOKKODU"].ToString());
							birimYukle(myReader["STOKKODU"].ToString(), myReader["BIRIMADI"].ToString());
							iskontoListele(myReader["STOKKODU"].ToString(), frmSiparis.musteriKodu);
							if (stokBilgileri[0]=="") {
								myReader.Close();
								myConnection.Close();
								return;
							}
							
							txtMiktar.Text=clsFormat.miktarCevir(miktar);
							// Serial reading adds the line immediately with the barcode quantity;
							// otherwise the user confirms the quantity first.
							if (cbSeriOkuma.Checked) {
								this.btnEkle_Click(this.btnEkle, EventArgs.Empty);
							} else {
								txtMiktar.Focus();
								txtMiktar.SelectAll();
							}
						} else {
							// An unknown barcode clears the stock fields and the units, then
							// returns the cursor to the barcode box for a rescan.
							stokBilgileriniYukle("");
							birimYukle("", "");
							txtBarkod.Text="";
							txtBarkod.Focus();
						}
						myReader.Close();
					} else if (tipi=="STOKKODU") {
						stokBilgileriniYukle(kod);
						birimYukle(kod, "");
						// Unlike the barcode path, discounts load here only after the stock is
						// confirmed, and the quantity defaults to 1.
						if (stokBilgileri[0]=="") {
							myConnection.Close();
							return;
						}
						iskontoListele(kod, frmSiparis.musteriKodu);
						txtMiktar.Text=clsFormat.miktarCevir(1);
						
						if (cbSeriOkuma.Checked) {
							btnEkle_Click(this.btnEkle, EventArgs.Empty);
							txtStokKodu.Focus();
						} else {
							txtMiktar.Focus();
							txtMiktar.SelectAll();
						}
					}
					myConnection.Close();
				} catch {
					myConnection.Close();
				}
			}
		}
		
		/// <summary>
		/// Loads every BIRIMLER row for the stock into cmbBirim, with PAY as floatValue1 and PAYDA
		/// as floatValue2. btnEkle_Click and its base-unit conversion read these values. There is
		/// no try block, so an open or parse failure propagates to the caller.
		/// </summary>
		private void birimYukle(string stokKodu, string birimKodu)
		{
			cmbBirim.Items.Clear();
			
			string sqlSelect=
				"SELECT BIRIMKODU, PAY, PAYDA " + 
				"FROM BIRIMLER WHERE STOKKODU=@STOKKODU";
			SqlCeConnection myConnection=new SqlCeConnection(frmGiris.ceConnStringSirket);
			myConnection.Open();
			SqlCeCommand myCommand=new SqlCeCommand(sqlSelect, myConnection);
			myCommand.Parameters.AddWithValue("@STOKKODU", stokKodu ?? "");
			SqlCeDataReader myReader=myCommand.ExecuteReader();
			while (myReader.Read()) {
				Application.DoEvents();
				
				MyComboItem myItem=new MyComboItem();
				myItem.Text=myReader["BIRIMKODU"].ToString();
				myItem.floatValue1=float.Parse(myReader["PAY"].ToString());
				myItem.floatValue2=float.Parse(myReader["PAYDA"].ToString());
				cmbBirim.Items.Add(myItem);
			}
			myReader.Close();
			myConnection.Close();
			if (cmbBirim.Items.Count>0) {
				cmbBirim.SelectedIndex=0;
			}
			// A unit given by the caller, such as the barcode's unit, takes precedence over the
			// first-item default chosen above.
			if (birimKodu!="") {
				cmbBirim.Text=birimKodu;
			}
		}
		
		/// <summary>
		/// Reads the stock's ARACSTOK row for PlasiyerBilgileri.plasiyerCikisDepo into
		/// stokBilgileri slots 0 to 11. When no row exists, it stores empty text strings and "0"
		/// numbers, so callers can test slot 0 for "not found". Only SqlCeException is caught and
		/// shown.
		/// </summary>
		private void stokBilgileriniYukle(string stokKodu)
		{
			SqlCeConnection myConnection=new SqlCeConnection(frmGiris.ceConnStringSirket);
			try {
				myConnection.Open();
				
				string sqlSelect="SELECT * FROM ARACSTOK WHERE STOKKODU=@STOKKODU AND DEPOKODU=@DEPOKODU";
				SqlCeCommand myCommand=new SqlCeCommand(sqlSelect, myConnection);
				myCommand.Parameters.AddWithValue("@STOKKODU", stokKodu ?? "");
				myCommand.Parameters.AddWithValue("@DEPOKODU", PlasiyerBilgileri.plasiyerCikisDepo ?? "");
				SqlCeDataReader myReader=myCommand.ExecuteReader();
				if (myReader.Read()) {
					stokBilgileri[0]=myReader["STOKKODU"].ToString();
					stokBilgileri[1]=myReader["STOKADI"].ToString();
					stokBilgileri[2]=myReader["BARKOD"].ToString();
					stokBilgileri[3]=myReader["USTBIRIMKODU"].ToString();
					stokBilgileri[4]=myReader["DEPOKODU"].ToString();
					stokBilgileri[5]=myReader["ANAKATEGORIKODU"].ToString();
					stokBilgileri[6]=myReader["MIKTAR"].ToString();
					stokBilgileri[7]=myReader["PKDV"].ToString();
					stokBilgileri[8]=myReader["PIADEKDV"].ToString();
					stokBilgileri[9]=myReader["ALISKDV"].ToString();
					stokBilgileri[10]=myReader["SATISKDV"].ToString();
					stokBilgileri[11]=myReader["IADEKDV"].ToString();
				} else {
					stokBilgileri[0]="";
					stokBilgileri[1]="";
					stokBilgileri[2]="";
					stokBilgileri[3]="";
					stokBilgileri[4]="";
					stokBilgileri[5]="";
					stokBilgileri[6]="0";
					stokBilgileri[7]="0";
					stokBilgileri[8]="0";
					stokBilgileri[9]="0";
					stokBilgileri[10]="0";
					stokBilgileri[11]="0";
				}
				myReader.Close();
				myConnection.Close();
				
				txtStokKodu.Text=stokBilgileri[0];
				lblStokAdi.Text=stokBilgileri[1];
				
				// Sales orders take the sale VAT rate (slot 10); every other order type takes the
				// purchase rate (slot 9).
				if (frmSiparis.tipi=="SATIS") {
					txtKdv.Text=stokBilgileri[10];
				} else {
					txtKdv.Text=stokBilgileri[9];
				}
			} catch (SqlCeException ex) {
				MessageBox.Show("stok miktar "+ex.Message);
			}
		}
		
		//miktar girildi
		private void txtMiktar_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Without serial reading, Enter moves from quantity to unit, from unit to price, and
			// from price to the add step.
			if (e.KeyChar=='\r') {
				if (cbSeriOkuma.Checked) {
					this.btnEkle_Click(sender, e);
					return;
				} else {
					cmbBirim.Focus();
				}
			}
		}
		
		private void cmbBirim_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar=='\r') {
				txtFiyat.SelectAll();
				txtFiyat.Focus();
			}
		}
		
		//Fiyat
		private void txtFiyat_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar=='\r') {
				this.btnEkle_Click(sender, EventArgs.Empty);
			}
		}
		
		/// <summary>
		/// Adds the entered product as a basket line, or, when the inputs are incomplete, focuses
		/// the first missing field.
		/// </summary>
		private void btnEkle_Click(object sender, EventArgs e)
		{
			// A ticked box turns merging on, an unticked one leaves ustuneEkle as it was, and
			// UPDATE mode always turns it off.
			if (chkUzerineEklensin.Checked) {
				ustuneEkle=true;
			}
			if (insertUpdate=="UPDATE") {
				ustuneEkle=false;
			}
			
			bool fiyataMudahale=false;
			
			// A nonzero typed price always allows the add; an empty or zero price is allowed only
			// when the salesman setting fiyataMudahale is on.
			if (txtFiyat.Text!="" && float.Parse(txtFiyat.Text)!=0) {
				fiyataMudahale=true;
			} else {
				if (PlasiyerBilgileri.fiyataMudahale) {
					fiyataMudahale=true;
				} else {
					fiyataMudahale=false;
				}
			}
			
			if (txtEvrakSeri.Text!="" && txtEvrakSira.Text!="" && txtMiktar.Text!="" && float.Parse(txtMiktar.Text)!=0 &&
			    txtStokKodu.Text!="" && cmbBirim.Text!="" && fiyataMudahale
			   ) {
				float iskonto1Tutar=0;
				float iskonto2Tutar=0;
				float iskonto3Tutar=0;
				float iskonto4Tutar=0;
				float iskonto5Tutar=0;
				float iskontoToplam=0;
				float araToplam=0;
				float brutTutar=0;
				float iskonto1=0;
				float iskonto2=0;
				float iskonto3=0;
				float iskonto4=0;
				float iskonto5=0;

				//Fiyat list. kontrol
				if (float.Parse(txtFiyat.Text)>float.Parse(stokBilgileri[12])) {
					// Both branches store the typed price in slot 12, so birimMaliyet below always
					// equals the entered price.
					stokBilgileri[12]=txtFiyat.Text;
				} else {
					stokBilgileri[12]=txtFiyat.Text;
				}
				
				float depoMiktari=0;
				float miktar=float.Parse(txtMiktar.Text);
				// miktar2 keeps the quantity in the chosen unit before any base-unit conversion.
				float miktar2=miktar;
				float birimFiyat=float.Parse(txtFiyat.Text);
				float birimMaliyet=float.Parse(stokBilgileri[12]);
				string hareketTipi;
				if (tipi=="ALIS") {
					hareketTipi="GIRIS";
				} else {
					hareketTipi="CIKIS";
				}
				string satirAciklama=txtSatirAciklama.Text;
				
				string birimKodu=cmbBirim.Text;
				string anaBirimKodu=stokBilgileri[3];
				// Base-unit conversion multiplies the quantity by PAYDA/PAY and the prices by
				// PAY/PAYDA. E.g. PAY 1 and PAYDA 12 turn 2 units at 120 into 24 base units at 10.
				if (chkAnaBirim.Checked) {
					miktar=(miktar*((MyComboItem)this.cmbBirim.Items[this.cmbBirim.SelectedIndex]).floatValue2)/((MyComboItem)this.cmbBirim.Items[this.cmbBirim.SelectedIndex]).floatValue1;
					birimKodu=anaBirimKodu;
					birimFiyat=(birimFiyat/((MyComboItem)this.cmbBirim.Items[this.cmbBirim.SelectedIndex]).floatValue2)*((MyComboItem)this.cmbBirim.Items[this.cmbBirim.SelectedIndex]).floatValue1;
					birimMaliyet=(birimMaliyet/((MyComboItem)this.cmbBirim.Items[this.cmbBirim.SelectedIndex]).floatValue2)*((MyComboItem)this.cmbBirim.Items[this.cmbBirim.SelectedIndex]).floatValue1;
				}
				string birimTipi;
				// This unit type is used to find a matching basket row and is replaced by the unit
				// code below when the second unit is off.
				if (this.cbKoliAdet.Checked) {
					birimTipi="KOLI";
				} else {
					birimTipi="ADET";
				}
				//*Iskonto
				iskonto1=float.Parse(txtIskonto1.Text);
				iskonto2=float.Parse(txtIskonto2.Text);
				iskonto3=float.Parse(txtIskonto3.Text);
				iskonto4=float.Parse(txtIskonto4.Text);
				iskonto5=float.Parse(txtIskonto5.Text);
				// Each discount above its salesman limit is lowered to that limit, and one warning
				// covers all of them. E.g. a limit of 10 and an entry of 15 give 10.
				if (PlasiyerBilgileri.satirIskontoLimiti) {
					bool mesajVer=false;
					bool mesajVer1=false;
					bool mesajVer2=false;
					bool mesajVer3=false;
					bool mesajVer4=false;
					if (PlasiyerBilgileri.satirIsk1Limiti<iskonto1) {
						iskonto1=PlasiyerBilgileri.satirIsk1Limiti;
						mesajVer1=true;
					}
					if (PlasiyerBilgileri.satirIsk2Limiti<iskonto2) {
						iskonto2=PlasiyerBilgileri.satirIsk2Limiti;
						mesajVer2=true;
					}
					if (PlasiyerBilgileri.satirIsk3Limiti<iskonto3) {
						iskonto3=PlasiyerBilgileri.satirIsk3Limiti;
						mesajVer3=true;
					}
					if (PlasiyerBilgileri.satirIsk4Limiti<iskonto4) {
						iskonto4=PlasiyerBilgileri.satirIsk4Limiti;
						mesajVer4=true;
					}
					if (PlasiyerBilgileri.satirIsk5Limiti<iskonto5) {
						iskonto5=PlasiyerBilgileri.satirIsk5Limiti;
						mesajVer=true;
					}
					if (mesajVer || mesajVer1 || mesajVer2 || mesajVer3 || mesajVer4) {
						MessageBox.Show("İzin verilen değerler üzerinde iskonto uygulayamazsınız!\nEn fazla verilebilecek iskonto ile sınırlandı", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
					}
				}
				// The discounts cascade, each applying to what remains after the previous one.
				// E.g. a gross of 100 with 10% and 5% gives 10 and then 4.5 off, a subtotal of
				// 85.5 and a total discount of 14.5. VAT is computed on both the discounted and
				// the undiscounted amounts.
				brutTutar=miktar*birimMaliyet;
				araToplam=brutTutar;
				iskonto1Tutar=(araToplam*iskonto1)/100;
				araToplam=araToplam-iskonto1Tutar;
				iskonto2Tutar=(araToplam*iskonto2)/100;
				araToplam=araToplam-iskonto2Tutar;
				iskonto3Tutar=(araToplam*iskonto3)/100;
				araToplam=araToplam-iskonto3Tutar;
				iskonto4Tutar=(araToplam*iskonto4)/100;
				araToplam=araToplam-iskonto4Tutar;
				iskonto5Tutar=(araToplam*iskonto5)/100;
				araToplam=araToplam-iskonto5Tutar;
				iskontoToplam=iskonto1Tutar+iskonto2Tutar+iskonto3Tutar+iskonto4Tutar+iskonto5Tutar;
				float araToplamKdv=araToplam*float.Parse(txtKdv.Text)/100;
				float kdvDahilToplam=araToplam+araToplamKdv;
				float iskontosuzAraToplamKdv=brutTutar*float.Parse(txtKdv.Text)/100;
				float iskontosuzKdvDahilToplam=brutTutar+iskontosuzAraToplamKdv;
				
				// Computed as the unit cost minus the total discount amount, and passed on
				// unchanged.
				float depodakalanMiktar=birimMaliyet-iskontoToplam;
				
				// The currency amount is the VAT-inclusive total times the rate in
				// dovizBilgileri[1].
				float dovizDahilTutar=kdvDahilToplam*float.Parse(dovizBilgileri[1]);
				
				string stokAdi=stokBilgileri[1];
				
				int iade=0;
				
				// The line number advances before the stock check, so a line rejected below still
				// uses up a number.
				idNo+=1;
				// Merging takes the first STOKHAR row with the same stock code and either the same
				// unit type or the second unit off. It adds that row's quantities and amounts onto
				// the new line and records the row's ID for the save call.
				if (this.ustuneEkle) {
					foreach (DataRow myRow in ds.Tables["STOKHAR"].Rows) {
						if (myRow["STOKKODU"].ToString()==stokBilgileri[0].ToString() &&
						    (myRow["BIRIMTIPI"].ToString()==birimTipi.ToString() || !PlasiyerBilgileri.ikinciBirim)) {
							this.dataTableSatirID = myRow["ID"].ToString();
							miktar+=float.Parse(myRow["MIKTAR"].ToString());
							miktar2+=float.Parse(myRow["MIKTAR2"].ToString());
							araToplamKdv+=float.Parse(myRow["KDVTOPLAMI"].ToString());
							araToplam+=float.Parse(myRow["ARATOPLAM"].ToString());
							brutTutar+=float.Parse(myRow["ISKONTOSUZARATOPLAM"].ToString());
							iskontosuzAraToplamKdv+=float.Parse(myRow["ISKONTOSUZKDVTOPLAMI"].ToString());
							dovizDahilTutar+=float.Parse(myRow["DOVIZTUTARI"].ToString());
							break;
						}
					}
				}
				// Without a second unit, both quantities match and the unit type becomes the unit
				// code.
				if (!PlasiyerBilgileri.ikinciBirim) {
					miktar2=miktar;
					birimTipi=birimKodu;
				}
				evrakKaydedildiMi=false;
				// The stock limit applies only to sales in the STOKHAR detail table when negative
				// sales are off. It uses the merged quantity, so adding on top is checked against
				// the line's full total.
				depoMiktari=aracStokMiktari(stokBilgileri[0], birimKodu, cmbDepoKodu.Text);
				if (depoMiktari<miktar && !PlasiyerBilgileri.negatifSatis &&
				    frmSiparis.tabloDetay=="STOKHAR" &&
				    frmSiparis.tipi=="SATIS") {
					MessageBox.Show(stokBilgileri[0]+" stok miktarı yetersiz.\n Depodaki Miktar = "+depoMiktari, "Depo Miktar Yetersiz!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
					verileriTemizle();
					txtStokAra.Focus();
					return;
				}
				// After saving, a per-stock campaign check runs on the same stock, unit and line
				// number, then the inputs are reset for the next scan.
				evrakDetayKaydetDataTable(dataTableSatirID,"STOK",evrakSeri,evrakSira,stokBilgileri[0],stokAdi,musteriKodu,dtpIslemTarihi.Value,dtpSevkiyatTarihi.Value,dtpVadeTarihi.Value,miktar,birimFiyat, birimMaliyet,birimKodu,iskonto1,iskonto2,iskonto3,iskonto4,iskonto5,cmbDepoKodu.Text,cmbDepoKodu.Text, frmGiris.plasiyerKodu,idNo,tipi,hareketTipi,depodakalanMiktar,float.Parse(txtKdv.Text),araToplam,araToplamKdv,kdvDahilToplam,brutTutar,iskontosuzAraToplamKdv,iskontosuzKdvDahilToplam,satirAciklama,irsaliyeBugun[0],irsaliyeBugun[1],DateTime.Parse(irsaliyeBugun[2]),dovizBilgileri[0],float.Parse(dovizBilgileri[1]),dovizDahilTutar,cmbOzelKodKodu.Text,"",false,true,false,iskonto1Tutar,iskonto2Tutar,iskonto3Tutar,iskonto4Tutar,iskonto5Tutar,iskontoToplam,DateTime.Now,DateTime.Now,false,true,stokBilgileri[0],false,false,false,0,cmbOdemeTipi.Text,iade,frmSiparis.normalIade, birimFiyat, birimMaliyet, araToplam, araToplamKdv, kdvDahilToplam, musteriKodu, miktar2, birimTipi, ustuneEkle, insertUpdate, 0, cmbOzelKodHareket.Text);
				stokBazliKampanya(stokBilgileri[0], birimKodu, miktar, idNo.ToString());
				verileriTemizle();
				txtBarkod.SelectAll();
				txtBarkod.Focus();
			} else {
				// Reports or focuses only the first failing field, in the order series, sequence,
				// stock, price, quantity and unit.
				if (txtEvrakSeri.Text=="") {
					tcAna.SelectedIndex=0;
					tcUst.SelectedIndex=0;
					MessageBox.Show("Evrak seri giriniz", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
					txtEvrakSeri.Focus();
					return;
				}
				if (txtEvrakSira.Text=="") {
					tcAna.SelectedIndex=0;
					tcUst.SelectedIndex=0;
					MessageBox.Show("Evrak sıra giriniz", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
					txtEvrakSira.Focus();
					return;
				}
				if (txtStokKodu.Text=="") {
					txtStokAra.SelectAll();
					txtStokAra.Focus();
					return;
				}
				if (txtFiyat.Text=="" || float.Parse(txtFiyat.Text)==0) {
					txtFiyat.SelectAll();
					txtFiyat.Focus();
					return;
				}
				if (txtMiktar.Text=="" || float.Parse(txtMiktar.Text)==0) {
					txtMiktar.SelectAll();
					txtMiktar.Focus();
					return;
				}
				if (cmbBirim.Text=="") {
					if (cmbBirim.Items.Count>0) {
						cmbBirim.Focus();
					} else {
						MessageBox.Show("Bu ürün için birim tanımlanmamış!\nSatış yapılamaz");
					}
					return;
				}
			}
			// Reached after a successful add; a non-empty basket locks the header fields.
			if (dgSepet.VisibleRowCount>0) {
				ustBilgiKilitDurumu(true);

			} else {
				ustBilgiKilitDurumu(false);

			}
		}
		
		/// <summary>
		/// Returns the ARACSTOK quantity for the stock and depot multiplied by PAYDA/PAY of the
		/// given unit. E.g. PAY 2 and PAYDA 1 give a factor of 0.5, so 10 on hand reports 5. A
		/// missing unit row or a parse error uses a factor of 1. A missing stock row returns 0, and
		/// a database error shows a message and returns whatever was read so far.
		/// </summary>
		private float aracStokMiktari(string stokKodu, string birimKodu, string depoKodu)
		{
			float payda=1;
			float depoMiktari=0;
			SqlCeConnection myConnection=new SqlCeConnection(frmGiris.ceConnStringSirket);
			
			try {
				myConnection.Open();
				string sqlSelect="SELECT PAY, PAYDA FROM BIRIMLER WHERE BIRIMKODU=@BIRIMKODU AND STOKKODU=@STOKKODU";
				SqlCeCommand myCommand=new SqlCeCommand(sqlSelect,myConnection);
				myCommand.Parameters.AddWithValue("@BIRIMKODU", birimKodu ?? "");
				myCommand.Parameters.AddWithValue("@STOKKODU", stokKodu ?? "");
				SqlCeDataReader myReader=myCommand.ExecuteReader();
				if (myReader.Read()) {
					try {
						payda=float.Parse(myReader["PAYDA"].ToString())/float.Parse(myReader["PAY"].ToString());
					} catch {
						payda=1;
					}
				} else {
					payda=1;
				}
				myReader.Close();
				
				sqlSelect="SELECT MIKTAR FROM ARACSTOK WHERE STOKKODU=@STOKKODU AND  DEPOKODU=@DEPOKODU";
				myCommand=new SqlCeCommand(sqlSelect, myConnection);
				myCommand.Parameters.AddWithValue("@STOKKODU", stokKodu ?? "");
				myCommand.Parameters.AddWithValue("@DEPOKODU", depoKodu ?? "");
				myReader=myCommand.ExecuteReader();
				if (myReader.Read()) {
					depoMiktari=float.Parse(myReader["MIKTAR"].ToString())*payda;
				}
				myReader.Close();
				
				
				myConnection.Close();
			} catch {
				myConnection.Close();
				MessageBox.Show("Veritabanına erişilemedi!\nİşleminiz yanlış yapılıyor olabilir.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
			}
			return depoMiktari;
		}
		
		/// <summary>
		/// Resets the entry fields, leaving the numeric boxes at "0" rather than empty, clears the
		/// unit list and shows the basket row count in the form title.
		/// </summary>
		private void verileriTemizle()
		{
			txtBarkod.Text="";
			txtStokKodu.Text="";
			txtFiyat.Text="0";
			txtNetFiyat.Text="0";
			txtMiktar.Text="0";
			txtIskonto1.Text="0";
			txtIskonto2.Text="0";
			txtIskonto3.Text="0";
			txtIskonto4.Text="0";
			txtIskonto5.Text="0";
			cmbBirim.Items.Clear();
			
			this.Text=this.dgSepet.VisibleRowCount.ToString() + " Satır Ürün";
		}
	}
}
