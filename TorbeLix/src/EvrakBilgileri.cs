/*
 * Holds shared values as static, settable properties with no logic of their own, so any code in
 * the process reads and writes the same single copy, and the last assignment wins. Nothing here
 * gives them starting values: until set, the strings are null, the numbers zero, the flags false
 * and the dates DateTime.MinValue.
 */
using System;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using System.Data.SqlServerCe;

namespace TorbeLix
{
    public static class EvrakBilgileri
    {
        public static string musteriKodu { get; set; }
        public static string unvan { get; set; }
        public static string musteriOzelKodu { get; set; }
        public static string fiyatListesiKodu { get; set; }
        public static string evrakTipi { get; set; }
        public static string alisSatisTipi { get; set; }
        public static string girisCikisTipi { get; set; }
        public static string normalIade { get; set; }
        /// <summary>
        /// Typed as int rather than bool, so callers set and compare it as a number.
        /// </summary>
        public static int eFaturMusterisimi { get; set; }
        public static string evrakSeri { get; set; }
        public static string evrakSira { get; set; }
        public static string plasiyerKodu { get; set; }
        public static string cikisDepoKodu { get; set; }
        /// <summary>
        /// All four dates start as DateTime.MinValue until assigned.
        /// </summary>
        public static DateTime tarih { get; set; }
        public static DateTime teslimTarihi { get; set; }
        public static DateTime fiiliSevkTarihi { get; set; }
        public static DateTime odemeTarihi { get; set; }
        public static bool ilkAcilismi { get; set; }
        public static bool kdvDahilmi { get; set; }
        public static string resmiGayriResmi { get; set; }
        public static string musteriIskontoKodu { get; set; }
        public static string musteriOzelKoduFiyatListesiIcin { get; set; }
        public static string odemeTipi { get; set; }
        public static int musterininOdemeVadesi { get; set; }
        public static int fiyatListesiTipi { get; set; }
        public static bool baglantiDurumu { get; set; }
        public static string anaDovizTipi { get; set; }
        public static string sevkMusteriKodu { get; set; }
        public static int adresNo { get; set; }
        /// <summary>
        /// These three use float, which keeps about seven significant digits, so 12345678.9 is held
        /// as 12345679.
        /// </summary>
        public static float riskSiniri { get; set; }
        public static float bakiye { get; set; }
        public static float genelToplam { get; set; }
        public static string tabloDetay { get; set; }
        public static string tabloMaster { get; set; }
        public static bool formKapansinmi { get; set; }
    }
}
