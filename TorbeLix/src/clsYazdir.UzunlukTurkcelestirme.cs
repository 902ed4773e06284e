/*
 * Reads, for a named print template, the character length of each field into three groups of a
 * SablonDegerleri (ustBilgiUzunluk, altBilgiUzunluk and dinamikUzunluk), and folds Turkish letters
 * in a string to plain ASCII. The loader takes every length from kacKarakterSetEt(template, key).
 * It keeps the last loaded template name and a loaded flag in static members of clsYazdir, which
 * all callers share. A repeat call for the same template therefore does no lookups. turkcelestir
 * stands alone and shares no state with the loader.
 */
using System;
using System.Windows.Forms;

namespace TorbeLix
{
    partial class clsYazdir
    {
        /// <summary>
        /// Fills the length fields of deger for template sablon and caches by name. The flag
        /// sablonDegerleriYuklendimi says whether a load has happened, and yuklenenSablonAdi says
        /// for which template. For example, after loading "A", a call with "A" changes nothing,
        /// while a call with "B" clears the flag and loads again.
        /// </summary>
        public void evrakUzunluklariYukleYeni(SablonDegerleri deger, string sablon)
        {
            // A different template name makes the cached state stale, so the flag is cleared here.
            // The block below then runs for the new name.
            if (TorbeLix.clsYazdir.sablonDegerleriYuklendimi == true && TorbeLix.clsYazdir.yuklenenSablonAdi != sablon)
            {
                TorbeLix.clsYazdir.sablonDegerleriYuklendimi = false;
            }
            
            if (TorbeLix.clsYazdir.sablonDegerleriYuklendimi==false)
            {
                // The lookups run only when the remembered name differs from sablon. When the flag
                // is false but the names match, deger is left as it is.
                if (TorbeLix.clsYazdir.yuklenenSablonAdi != sablon)
            {
                // Every assignment in this block follows one pattern: the field receives whatever
                // kacKarakterSetEt returns for this template and the quoted key. The key strings
                // are passed exactly as written, including their letter case.
                deger.ustBilgiUzunluk.unvan1Length  = kacKarakterSetEt(sablon, "unvan1");     
                deger.ustBilgiUzunluk.unvan2Length  = kacKarakterSetEt(sablon, "unvan2");     
                deger.ustBilgiUzunluk.adres1Length  = kacKarakterSetEt(sablon, "adres1");     
                deger.ustBilgiUzunluk.adres2Length  = kacKarakterSetEt(sablon, "adres2");     
                deger.ustBilgiUzunluk.telefonLength = kacKarakterSetEt(sablon, "telefon");     
                deger.ustBilgiUzunluk.iliLength     = kacKarakterSetEt(sablon, "ili");     
                deger.ustBilgiUzunluk.ilceLength  = kacKarakterSetEt(sablon, "ilce");     
                
                deger.ustBilgiUzunluk.sevkAdres1Length  = kacKarakterSetEt(sablon, "sevkAdres1");     
                deger.ustBilgiUzunluk.sevkAdres2Length  = kacKarakterSetEt(sablon, "sevkAdres2");     
                deger.ustBilgiUzunluk.sevkIliLength     = kacKarakterSetEt(sablon, "sevkIli");     
                deger.ustBilgiUzunluk.sevkIlceLength    = kacKarakterSetEt(sablon, "sevkIlce");     
                
                
                // The header group continues here with the same pattern. Only the key string
                // changes from one line to the next.
                deger.ustBilgiUzunluk.vergiDairesiLength    = kacKarakterSetEt(sablon, "vergiDairesi");     
                deger.ustBilgiUzunluk.vergiNoLength     = kacKarakterSetEt(sablon, "vergiNo");     

                deger.ustBilgiUzunluk.fisNoLength       = kacKarakterSetEt(sablon, "fisNo");     
                deger.ustBilgiUzunluk.evrakSeriLength   = kacKarakterSetEt(sablon, "evrakSeri");     
                deger.ustBilgiUzunluk.evrakSiraLength   = kacKarakterSetEt(sablon, "evrakSira");     
                deger.ustBilgiUzunluk.duzenlemeSaatiLength  = kacKarakterSetEt(sablon, "duzenlemeSaati");     
                deger.ustBilgiUzunluk.duzenlemeTarihiLength  = kacKarakterSetEt(sablon, "duzenlemeTarihi");     
                deger.ustBilgiUzunluk.fiiliSevkTarihiLength  = kacKarakterSetEt(sablon, "fiiliSevkTarihi");     
                deger.ustBilgiUzunluk.yaziileTutarLength    = kacKarakterSetEt(sablon, "yaziileTutar");     
                deger.ustBilgiUzunluk.dovizTipiLength   = kacKarakterSetEt(sablon, "dovizTipi");     
                    deger.ustBilgiUzunluk.dovizKuruLength   = kacKarakterSetEt(sablon, "dovizKuru");     

                // Key "stokKodu" starts lowercase. The line-item group below uses "StokKodu" with
                // a capital S, so the two are separate keys unless kacKarakterSetEt ignores case.
                deger.ustBilgiUzunluk.stokKoduLength = kacKarakterSetEt(sablon, "stokKodu");     
                    deger.ustBilgiUzunluk.eskiBorcBakiyeLength   = kacKarakterSetEt(sablon, "eskiBorcBakiye");     
                deger.ustBilgiUzunluk.sonBorcBakiyeLength = kacKarakterSetEt(sablon, "sonBorcBakiye");

                deger.ustBilgiUzunluk.MusteriKoduLength = kacKarakterSetEt(sablon, "MusteriKodu");     
                    // These keys start with a capital letter ("KaynakDepo", "HedefDepo"), unlike
                    // their field names. The strings are passed verbatim.
                    deger.ustBilgiUzunluk.kaynakDepoLength   = kacKarakterSetEt(sablon, "KaynakDepo");     
                    deger.ustBilgiUzunluk.hedefDepoLength    = kacKarakterSetEt(sablon, "HedefDepo");     


                deger.ustBilgiUzunluk.ozelKodLength    = kacKarakterSetEt(sablon, "ozelKod");
                deger.ustBilgiUzunluk.musteriOzelKoduLength = kacKarakterSetEt(sablon, "musteriOzelKodu");
                deger.ustBilgiUzunluk.musteriOzelKod1Length = kacKarakterSetEt(sablon, "musteriOzelKod1");
                deger.ustBilgiUzunluk.musteriOzelKod2Length = kacKarakterSetEt(sablon, "musteriOzelKod2");
                
                deger.ustBilgiUzunluk.musteriUnvan2Length = kacKarakterSetEt(sablon, "musteriUnvan2");
                deger.ustBilgiUzunluk.ozelKodAciklamaLength = kacKarakterSetEt(sablon, "ozelKodAciklama");


                // Some keys begin with a digit, as in "2ozelKodAciklama" here and "1NetFiyat" or
                // "2Miktar" below. In each case the field name carries the digit elsewhere.
                deger.ustBilgiUzunluk.ozelKodAciklama2Length = kacKarakterSetEt(sablon, "2ozelKodAciklama");
                // The key is the short "Aciklama", not the field name. Whatever kacKarakterSetEt
                // returns for that key becomes faturaUstBilgiAciklamaLength.
                deger.ustBilgiUzunluk.faturaUstBilgiAciklamaLength = kacKarakterSetEt(sablon, "Aciklama");
   
                //alt bilgi uzunlukları
                    deger.altBilgiUzunluk.BrutToplamLength   = kacKarakterSetEt(sablon, "BrutToplam");     
                // Together with BrutToplamLength on the line above, these assignments fill the
                // altBilgiUzunluk group. They use the same call pattern as the header group.
                deger.altBilgiUzunluk.SatirIskToplamLength = kacKarakterSetEt(sablon, "SatirIskToplam");

                            deger.altBilgiUzunluk.SipIsk1Length    = kacKarakterSetEt(sablon, "SipIsk1");     
                            deger.altBilgiUzunluk.SipIsk2Length    = kacKarakterSetEt(sablon, "SipIsk2");     
                            deger.altBilgiUzunluk.SipIsk3Length    = kacKarakterSetEt(sablon, "SipIsk3");     

                            deger.altBilgiUzunluk.SipIsk1ToplamLength    = kacKarakterSetEt(sablon, "SipIsk1Toplam");     
                            deger.altBilgiUzunluk.SipIsk2ToplamLength    = kacKarakterSetEt(sablon, "SipIsk2Toplam");     
                            deger.altBilgiUzunluk.SipIsk3ToplamLength    = kacKarakterSetEt(sablon, "SipIsk3Toplam");     

                deger.altBilgiUzunluk.AraToplamLength    = kacKarakterSetEt(sablon, "AraToplam");     
                deger.altBilgiUzunluk.KdvToplamLength   = kacKarakterSetEt(sablon, "KdvToplam");     
                deger.altBilgiUzunluk.GenelToplamLength  = kacKarakterSetEt(sablon, "GenelToplam");



                    deger.altBilgiUzunluk.Kdv1ToplamLength   = kacKarakterSetEt(sablon, "Kdv1Toplam");     
                    deger.altBilgiUzunluk.Kdv8ToplamLength   = kacKarakterSetEt(sablon, "Kdv8Toplam");     
                    deger.altBilgiUzunluk.Kdv18ToplamLength   = kacKarakterSetEt(sablon, "Kdv18Toplam");     
                    // Both keys here are shorter than their field names ("musteriIskToplam",
                    // "SipIskToplam"). A template must use these exact spellings.
                    deger.altBilgiUzunluk.MusteriIskontoToplamLength    = kacKarakterSetEt(sablon, "musteriIskToplam");
                    deger.altBilgiUzunluk.SiparisAltiIskontoToplamLength  = kacKarakterSetEt(sablon, "SipIskToplam");
                deger.altBilgiUzunluk.KoliAdediLength    = kacKarakterSetEt(sablon, "KoliAdedi");     
                    deger.altBilgiUzunluk.ToplamMiktarLength    = kacKarakterSetEt(sablon, "ToplamMiktar");     
                deger.altBilgiUzunluk.OdemeTipiLength    = kacKarakterSetEt(sablon, "OdemeTipi");     

                deger.altBilgiUzunluk.PlasiyerKoduLength   = kacKarakterSetEt(sablon, "PlasiyerKodu");     
                deger.altBilgiUzunluk.PlasiyerAdiLength   = kacKarakterSetEt(sablon, "PlasiyerAdi");
    //dinamik    
                deger.dinamikUzunluk.StokKoduLength        = kacKarakterSetEt(sablon, "StokKodu");     
                            // Together with StokKoduLength on the line above, these assignments
                            // fill the dinamikUzunluk group.
                            deger.dinamikUzunluk.StokAdiLength        = kacKarakterSetEt(sablon, "StokAdi");     
                        deger.dinamikUzunluk.MiktarLength          = kacKarakterSetEt(sablon, "Miktar");     
                            deger.dinamikUzunluk.Miktar2Length          = kacKarakterSetEt(sablon, "2Miktar");     
                deger.dinamikUzunluk.FiyatLength           = kacKarakterSetEt(sablon, "Fiyat");     
                            deger.dinamikUzunluk.NetFiyat1Length          = kacKarakterSetEt(sablon, "1NetFiyat");     
                            deger.dinamikUzunluk.NetFiyat2Length          = kacKarakterSetEt(sablon, "2NetFiyat");     
                            deger.dinamikUzunluk.NetFiyat3Length          = kacKarakterSetEt(sablon, "3NetFiyat");     

                deger.dinamikUzunluk.BirimFiyatLength      = kacKarakterSetEt(sablon, "birimFiyat");     
                deger.dinamikUzunluk.SatirTutarLength      = kacKarakterSetEt(sablon, "SatirTutar");     
                // Key "IskontosuzTutar" has no "Satir" in it, although the field name does. The
                // key is passed as written.
                deger.dinamikUzunluk.IskontosuzSatirTutarLength   = kacKarakterSetEt(sablon, "IskontosuzTutar");     
                deger.dinamikUzunluk.IskontosuzAraToplamLength   = kacKarakterSetEt(sablon, "IskontosuzAraToplam");     
                deger.dinamikUzunluk.BirimAdiLength      = kacKarakterSetEt(sablon, "BirimAdi");     
                            deger.dinamikUzunluk.BirimAdi2Length      = kacKarakterSetEt(sablon, "2BirimAdi");     
                            deger.dinamikUzunluk.BirimKodu2Length      = kacKarakterSetEt(sablon, "2BirimKodu");     
                deger.dinamikUzunluk.isk1TutarLength       = kacKarakterSetEt(sablon, "isk1Tutar");     
                deger.dinamikUzunluk.isk2TutarLength       = kacKarakterSetEt(sablon, "isk2Tutar");     
                deger.dinamikUzunluk.isk3TutarLength       = kacKarakterSetEt(sablon, "isk3Tutar");     
                deger.dinamikUzunluk.isk4TutarLength       = kacKarakterSetEt(sablon, "isk4Tutar");     
                           deger.dinamikUzunluk.iskMLength            = kacKarakterSetEt(sablon, "iskM");     
                           deger.dinamikUzunluk.iskonto1TutarLength           = kacKarakterSetEt(sablon, "iskonto1Tutar");     
                           deger.dinamikUzunluk.iskonto2TutarLength           = kacKarakterSetEt(sablon, "iskonto2Tutar");     
                           deger.dinamikUzunluk.iskonto3TutarLength           = kacKarakterSetEt(sablon, "iskonto3Tutar");     
                           deger.dinamikUzunluk.iskonto4TutarLength           = kacKarakterSetEt(sablon, "iskonto4Tutar");     
                           deger.dinamikUzunluk.iskontoMTutarLength           = kacKarakterSetEt(sablon, "iskontoMTutar");     
                 deger.dinamikUzunluk.iskontoToplamiLength       = kacKarakterSetEt(sablon, "iskontoToplami");     
                deger.dinamikUzunluk.urunKdvOraniLength = kacKarakterSetEt(sablon, "urunKdvOrani");     
                deger.dinamikUzunluk.satirAciklamaLength = kacKarakterSetEt(sablon, "satirAciklama");
                // This field is named without the Length suffix, but it is assigned the same way
                // as the others.
                deger.dinamikUzunluk.stokOzelKod1 = kacKarakterSetEt(sablon, "stokOzelKod1");

                // Recording the name here is what lets a later call with the same template skip
                // every lookup above.
                TorbeLix.clsYazdir.yuklenenSablonAdi = sablon;
            }
            // The flag is set to true whether or not the lookups ran in this call.
            TorbeLix.clsYazdir.sablonDegerleriYuklendimi = true;
            }
            
        }

        /// <summary>
        /// Returns Buffer with Turkish letters replaced by their closest ASCII letters. Other
        /// characters are kept, so the length of the string does not change. For example, "Şişli
        /// Güneş" becomes "Sisli Gunes", and "ılık" becomes "ilik".
        /// </summary>
        public string turkcelestir(string Buffer)
        {
            // Calling Replace on a null Buffer throws NullReferenceException. The empty catch
            // swallows it, so a null input comes back as null instead of raising an error.
            try
            {
                // Each Replace maps one character to one ASCII character, and no target is also a
                // source. The order of these steps therefore does not affect the result.
                Buffer = Buffer.Replace("İ", "I");
                Buffer = Buffer.Replace("ş", "s");
                // Dotless lowercase ı becomes i. A lowercase i that is already dotted is left
                // unchanged, because it is already ASCII.
                Buffer = Buffer.Replace("ı", "i");
                Buffer = Buffer.Replace("Ş", "S");
                Buffer = Buffer.Replace("Ü", "U");
                Buffer = Buffer.Replace("ü", "u");
                Buffer = Buffer.Replace("Ü", "U");
                Buffer = Buffer.Replace("ç", "c");
                Buffer = Buffer.Replace("Ğ", "G");
                Buffer = Buffer.Replace("ğ", "g");
                Buffer = Buffer.Replace("Ç", "C");
                Buffer = Buffer.Replace("Ö", "O");
                Buffer = Buffer.Replace("ö", "o");
                // Ý, Þ and Ð (İ, Ş and Ğ as a Latin-1 code page shows them) are mapped as well.
                Buffer = Buffer.Replace("Ý", "I");
                Buffer = Buffer.Replace("Þ", "S");
                Buffer = Buffer.Replace("Ð", "G");
            }
            catch
            {
            }
            // Returns the string with every listed replacement applied. If an exception was
            // thrown, it returns Buffer as it stood when the exception occurred.
            return Buffer;
        }
    }
}
