/*
 * Holds integer settings whose names end in Length, in three classes of public read-write
 * properties, and each class's constructor fills in starting values, mostly 10. SablonDegerleri
 * holds one instance of each class, created when it is constructed, so a caller gets a fully
 * filled set from a single constructor call. A caller can read or change single values through the
 * returned instances, or replace an instance as a whole. The instances are reference types, so
 * every holder of the same instance sees a change made through any of them.
 */
namespace TorbeLix
{
    /// <summary>
    /// Every property of this class gets a starting value in its constructor, so a new instance has
    /// no property left at the int default of zero.
    /// </summary>
    public class UstBilgiUzunluk
    {
        /// <summary>
        /// Gives each property a starting value: 10 for most, 15 for the two depot values, 50 for
        /// the three description values and 12 for musteriUnvan2Length. The setters are public, so
        /// any of these can be overwritten after construction.
        /// </summary>
        public UstBilgiUzunluk()
        {
            unvan1Length = 10;
            unvan2Length = 10;
            adres1Length = 10;
            adres2Length = 10;
            telefonLength = 10;
            iliLength = 10;
            ilceLength = 10;
            sevkAdres1Length = 10;
            sevkAdres2Length = 10;
            sevkIliLength = 10;
            sevkIlceLength = 10;
            vergiDairesiLength = 10;
            vergiNoLength = 10;
            fisNoLength = 10;
            evrakSeriLength = 10;
            evrakSiraLength = 10;
            irsaliyeEvrakSeriLength = 10;
            irsaliyeEvrakSiraLength = 10;
            duzenlemeSaatiLength = 10;
            duzenlemeTarihiLength = 10;
            fiiliSevkTarihiLength = 10;
            yaziileTutarLength = 10;
            dovizTipiLength = 10;
            dovizKuruLength = 10;
            stokKoduLength = 10;
            eskiBorcBakiyeLength = 10;
            sonBorcBakiyeLength = 10;
            MusteriKoduLength = 10;
            // These two start at 15, wider than the surrounding default of 10.
            kaynakDepoLength = 15;
            hedefDepoLength = 15;
            ozelKodLength = 10;
            // The two ozelKod description values and faturaUstBilgiAciklamaLength below start at
            // 50.
            ozelKodAciklamaLength = 50;
            ozelKodAciklama2Length = 50;
            faturaUstBilgiAciklamaLength = 50;
            musteriOzelKoduLength = 10;
            musteriOzelKod1Length = 10;
            musteriOzelKod2Length = 10;
            // Starts at 12, the only value in this class between 10 and 15.
            musteriUnvan2Length = 12;
            postaKoduLength = 10;
        }

        // Cari bilgileri
        public int unvan1Length { get; set; }
        public int unvan2Length { get; set; }
        public int adres1Length { get; set; }
        public int adres2Length { get; set; }
        public int telefonLength { get; set; }
        public int iliLength { get; set; }
        public int ilceLength { get; set; }
        public int sevkAdres1Length { get; set; }
        public int sevkAdres2Length { get; set; }
        public int sevkIliLength { get; set; }
        public int sevkIlceLength { get; set; }
        public int vergiDairesiLength { get; set; }
        public int vergiNoLength { get; set; }
        public int fisNoLength { get; set; }
        public int evrakSeriLength { get; set; }
        public int evrakSiraLength { get; set; }
       

        // İrsaliye Bilgileri
        public int irsaliyeEvrakSeriLength { get; set; }
        public int irsaliyeEvrakSiraLength { get; set; }

        // Fatura tarihleri
        public int duzenlemeSaatiLength { get; set; }
        public int duzenlemeTarihiLength { get; set; }
        public int fiiliSevkTarihiLength { get; set; }

        // Belge Bilgileri
        public int yaziileTutarLength { get; set; }
        public int dovizTipiLength { get; set; }
        public int dovizKuruLength { get; set; }

        // Ürün bilgileri
        public int stokKoduLength { get; set; }

        // Cari Bilgileri
        public int eskiBorcBakiyeLength { get; set; }
        public int sonBorcBakiyeLength { get; set; }
        public int MusteriKoduLength { get; set; }

        //Depo Bilgileri
        public int kaynakDepoLength { get; set; }
        public int hedefDepoLength { get; set; }

        //Müşteri Özel Kod 
        public int ozelKodLength { get; set; }
        public int ozelKodAciklamaLength { get; set; }
        public int ozelKodAciklama2Length { get; set; }

        //Fatura Ust Bilgi aciklama
        public int faturaUstBilgiAciklamaLength { get; set; }


        //Musteri Ozel Kodu
        public int musteriOzelKoduLength { get; set; }
        public int musteriOzelKod1Length { get; set; }
        public int musteriOzelKod2Length { get; set; }
        public int musteriUnvan2Length { get; set; }


        public int postaKoduLength { get; set; }
    }

    /// <summary>
    /// The constructor sets all 21 properties of this class to 10, so no property here keeps the
    /// int default of zero.
    /// </summary>
    public class AltBilgiUzunluk
    {
        /// <summary>
        /// Assignment order here does not follow declaration order, for example ToplamMiktarLength
        /// and OdemeTipiLength. This has no effect because each property is set once.
        /// </summary>
        public AltBilgiUzunluk()
        {
            BrutToplamLength = 10;
            SatirIskToplamLength = 10;
            SipIsk1Length = 10;
            SipIsk2Length = 10;
            SipIsk3Length = 10;
            SipIsk1ToplamLength = 10;
            SipIsk2ToplamLength = 10;
            SipIsk3ToplamLength = 10;
            AraToplamLength = 10;
            KdvToplamLength = 10;
            GenelToplamLength = 10;
            Kdv1ToplamLength = 10;
            Kdv8ToplamLength = 10;
            Kdv18ToplamLength = 10;
            MusteriIskontoToplamLength = 10;
            SiparisAltiIskontoToplamLength = 10;
            KoliAdediLength = 10;
            OdemeTipiLength = 10;
            ToplamMiktarLength = 10;
            PlasiyerKoduLength = 10;
            PlasiyerAdiLength = 10;
        }

        public int BrutToplamLength { get; set; }
        public int SatirIskToplamLength { get; set; }

        // Siparis İskontoları
        public int SipIsk1Length { get; set; }
        public int SipIsk2Length { get; set; }
        public int SipIsk3Length { get; set; }

        // Siparis İskonto Toplamları
        public int SipIsk1ToplamLength { get; set; }
        public int SipIsk2ToplamLength { get; set; }
        public int SipIsk3ToplamLength { get; set; }

        public int AraToplamLength { get; set; }
        public int KdvToplamLength { get; set; }
        public int GenelToplamLength { get; set; }

        // KDV
        public int Kdv1ToplamLength { get; set; }
        public int Kdv8ToplamLength { get; set; }
        public int Kdv18ToplamLength { get; set; }

        //cari iskonto
        public int MusteriIskontoToplamLength { get; set; }
        public int SiparisAltiIskontoToplamLength { get; set; }

        public int KoliAdediLength { get; set; }
        public int ToplamMiktarLength { get; set; }
        public int OdemeTipiLength { get; set; }

        public int PlasiyerKoduLength { get; set; }
        public int PlasiyerAdiLength { get; set; }
    }

    /// <summary>
    /// Unlike the other two classes, its constructor does not set every property. BirimFiyatLength,
    /// IskontosuzSatirTutarLength and stokOzelKod1 start at the int default of 0.
    /// </summary>
    public class DinamikUzunluk
    {
        /// <summary>
        /// Sets most properties to 10 and satirAciklamaLength to 50. StokAdiLength is assigned
        /// twice, and the later value is the one that remains.
        /// </summary>
        public DinamikUzunluk()
        {
            StokKoduLength = 10;
            StokAdiLength = 10;
            MiktarLength = 10;
            Miktar2Length = 10;
            FiyatLength = 10;
            NetFiyat1Length = 10;
            NetFiyat2Length = 10;
            NetFiyat3Length = 10;
            SatirTutarLength = 10;
            BirimAdiLength = 10;
            BirimAdi2Length = 10;
            BirimKodu2Length = 10;
            isk1TutarLength = 10;
            isk2TutarLength = 10;
            isk3TutarLength = 10;
            isk4TutarLength = 10;
            iskMLength = 10;
            iskonto1TutarLength = 10;
            iskonto2TutarLength = 10;
            iskonto3TutarLength = 10;
            iskonto4TutarLength = 10;
            iskontoMTutarLength = 10;
            iskontoToplamiLength = 10;
            urunKdvOraniLength = 10;
            // The only value in this constructor that starts above 10.
            satirAciklamaLength = 50;
            IskontosuzAraToplamLength = 10;
            renkKoduLength = 10;
            renkMiktarLength = 10;
            // StokAdiLength was already set to 10 above. This later assignment overwrites it, so a
            // new instance reports 7.
            StokAdiLength = 7;

        }

        public int StokKoduLength { get; set; }
        public int StokAdiLength { get; set; }
        public int MiktarLength { get; set; }
        public int Miktar2Length { get; set; }
        /// <summary>
        /// Not assigned in the constructor, so it reads 0 until a caller sets it. The same holds
        /// for IskontosuzSatirTutarLength.
        /// </summary>
        public int BirimFiyatLength { get; set; }
        public int IskontosuzSatirTutarLength { get; set; }
        public int IskontosuzAraToplamLength { get; set; }
        public int FiyatLength { get; set; }
        public int NetFiyat1Length { get; set; }
        public int NetFiyat2Length { get; set; }
        public int NetFiyat3Length { get; set; }
        public int SatirTutarLength { get; set; }
        public int BirimAdiLength { get; set; }
        public int BirimAdi2Length { get; set; }
        public int BirimKodu2Length { get; set; }

        public int isk1TutarLength { get; set; }
        public int isk2TutarLength { get; set; }
        public int isk3TutarLength { get; set; }
        public int isk4TutarLength { get; set; }
        public int iskMLength { get; set; }

        public int iskonto1TutarLength { get; set; }
        public int iskonto2TutarLength { get; set; }
        public int iskonto3TutarLength { get; set; }
        public int iskonto4TutarLength { get; set; }
        public int iskontoMTutarLength { get; set; }
        public int iskontoToplamiLength { get; set; }

        public int urunKdvOraniLength { get; set; }

        public int satirAciklamaLength { get; set; }

        //Stok Renk Kod
        public int renkKoduLength { get; set; }
        public int renkMiktarLength { get; set; }


        //Stok ozel kod
        public int stokOzelKod1 { get; set; }
    }

    /// <summary>
    /// Bundles one instance of each of the three classes. There is no logic beyond handing those
    /// instances out and taking replacements.
    /// </summary>
    public class SablonDegerleri
    {
        /// <summary>
        /// The instances are created at field declaration, so they exist before the empty
        /// constructor body runs. The getters return null only if a caller has assigned null
        /// through a setter, since the setters do not check their input.
        /// </summary>
        private UstBilgiUzunluk _ustBilgi = new UstBilgiUzunluk();
        private AltBilgiUzunluk _altBilgi = new AltBilgiUzunluk();
        private DinamikUzunluk _dinamik = new DinamikUzunluk();

        public SablonDegerleri()
        {
        }

        /// <summary>
        /// Returns the held instance itself, not a copy. A change such as
        /// ustBilgiUzunluk.unvan1Length = 20 therefore alters the values held here. The setter
        /// swaps in a whole new instance, and references taken earlier keep pointing at the old
        /// one.
        /// </summary>
        public UstBilgiUzunluk ustBilgiUzunluk
        {
            get { return _ustBilgi; }
            set { _ustBilgi = value; }
        }

        /// <summary>
        /// Works like ustBilgiUzunluk: the getter returns the held AltBilgiUzunluk itself, and the
        /// setter replaces it as a whole.
        /// </summary>
        public AltBilgiUzunluk altBilgiUzunluk
        {
            get { return _altBilgi; }
            set { _altBilgi = value; }
        }

        /// <summary>
        /// Works the same way for DinamikUzunluk. A replacement built with new DinamikUzunluk()
        /// again starts with StokAdiLength at 7.
        /// </summary>
        public DinamikUzunluk dinamikUzunluk
        {
            get { return _dinamik; }
            set { _dinamik = value; }
        }
    }
}
