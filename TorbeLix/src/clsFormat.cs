/*
 * Turns numbers, or text holding numbers, into display strings with a thousands group and a fixed
 * number of decimal places. Each method builds a .NET custom format string from settings read from
 * frmGiris on every call. It uses clsSeparatorDegeri as the grouping character and
 * clsDecimalDegeri as the decimal point, so a change to these settings affects the next call. The
 * place count comes from miktarVirgulSonrasi, fiyatVirgulSonrasi or altFiyatVirgulSonrasi, or from
 * the caller for sayiCevir. String overloads parse with float.Parse first, and every overload
 * catches any exception and falls back to plain text with "NaN" replaced by "0".
 */
using System;

namespace TorbeLix
{
    class clsFormat
    {
        /// <summary>
        /// float.Parse uses the current culture, so the text must follow that culture's number
        /// rules; text that fails to parse goes to the catch below.
        /// </summary>
        public static string miktarCevir(string sayi)
        {
            string sonuc = "";
            float _sayi = 0;
            try
            {
                _sayi = float.Parse(sayi);
                // With clsSeparatorDegeri "," clsDecimalDegeri "." and miktarVirgulSonrasi 2 the
                // pattern becomes "{0:#,##0.00}", which shows 1234.5 as 1,234.50 where the current
                // culture uses those symbols. In a custom format ',' and '.' are placeholders that
                // the current culture renders with its own symbols.
                string _str = "{0:#" + frmGiris.clsSeparatorDegeri + "##0";
                // The decimal character is added only when at least one place is wanted. With 0
                // places the pattern is "{0:#,##0}" and 1234.56 shows as 1,235 after rounding; a
                // negative count behaves like 0 because the loop below never runs.
                if (frmGiris.miktarVirgulSonrasi > 0)
                {
                    _str = _str + frmGiris.clsDecimalDegeri;
                }
                // Each '0' forces a digit even when it is a trailing zero, so with 2 places 5
                // shows as 5.00.
                for (int i = 0; i < frmGiris.miktarVirgulSonrasi; i++)
                {
                    _str = _str + "0";
                }
                _str = _str + "}";

                sonuc = string.Format(_str, _sayi);
            }
            catch
            {
                // Reached when parsing or formatting throws; the input text is returned with any
                // "NaN" substring replaced by "0", so "abc" comes back as "abc" and "" comes back
                // as "".
                sonuc = sayi.Replace("NaN", "0");
            }

            return sonuc;


        }
        /// <summary>
        /// Applies the same pattern directly to the float, with no parsing step.
        /// </summary>
        public static string miktarCevir(float floatSayi)
        {
            string sonuc = "";

            try
            {
                string _str = "{0:#" + frmGiris.clsSeparatorDegeri + "##0";
                if (frmGiris.miktarVirgulSonrasi > 0)
                {
                    _str = _str + frmGiris.clsDecimalDegeri;
                }
                for (int i = 0; i < frmGiris.miktarVirgulSonrasi; i++)
                {
                    _str = _str + "0";
                }
                _str = _str + "}";
                sonuc = string.Format(_str, floatSayi);
            }
            catch
            {
                // The fallback uses float.ToString with the current culture, without grouping or a
                // fixed place count.
                sonuc = floatSayi.ToString().Replace("NaN", "0");
            }

            return sonuc;
        }
        /// <summary>
        /// The value keeps double precision here, instead of passing through float as it does in
        /// the string overload.
        /// </summary>
        public static string miktarCevir(double floatSayi)
        {
            string sonuc = "";

            try
            {
                string _str = "{0:#" + frmGiris.clsSeparatorDegeri + "##0";
                if (frmGiris.miktarVirgulSonrasi > 0)
                {
                    _str = _str + frmGiris.clsDecimalDegeri;
                }
                for (int i = 0; i < frmGiris.miktarVirgulSonrasi; i++)
                {
                    _str = _str + "0";
                }
                _str = _str + "}";
                sonuc = string.Format(_str, floatSayi);
            }
            catch
            {
                sonuc = floatSayi.ToString().Replace("NaN", "0");
            }

            return sonuc;
        }
        /// <summary>
        /// Mirrors miktarCevir step for step but takes its place count from fiyatVirgulSonrasi, so
        /// quantities and prices can show different numbers of decimals.
        /// </summary>
        public static string fiyatCevir(string sayi)
        {
            string sonuc = "";
            float _sayi = 0;
            try
            {
                _sayi = float.Parse(sayi);
                string _str = "{0:#" + frmGiris.clsSeparatorDegeri + "##0";
                if (frmGiris.fiyatVirgulSonrasi > 0)
                {
                    _str = _str + frmGiris.clsDecimalDegeri;
                }
                for (int i = 0; i < frmGiris.fiyatVirgulSonrasi; i++)
                {
                    _str = _str + "0";
                }
                _str = _str + "}";

                sonuc = string.Format(_str, _sayi);
            }
            catch
            {
                sonuc = sayi.Replace("NaN", "0");
            }

            return sonuc;


        }
        public static string fiyatCevir(float floatSayi)
        {
            string sonuc = "";

            try
            {
                string _str = "{0:#" + frmGiris.clsSeparatorDegeri + "##0";
                if (frmGiris.fiyatVirgulSonrasi > 0)
                {
                    _str = _str + frmGiris.clsDecimalDegeri;
                }
                for (int i = 0; i < frmGiris.fiyatVirgulSonrasi; i++)
                {
                    _str = _str + "0";
                }
                _str = _str + "}";
                sonuc = string.Format(_str, floatSayi);
            }
            catch
            {
                sonuc = floatSayi.ToString().Replace("NaN", "0");
            }

            return sonuc;
        }
        public static string fiyatCevir(double floatSayi)
        {
            string sonuc = "";

            try
            {
                string _str = "{0:#" + frmGiris.clsSeparatorDegeri + "##0";
                if (frmGiris.fiyatVirgulSonrasi > 0)
                {
                    _str = _str + frmGiris.clsDecimalDegeri;
                }
                for (int i = 0; i < frmGiris.fiyatVirgulSonrasi; i++)
                {
                    _str = _str + "0";
                }
                _str = _str + "}";
                sonuc = string.Format(_str, floatSayi);
            }
            catch
            {
                sonuc = floatSayi.ToString().Replace("NaN", "0");
            }

            return sonuc;
        }

        /// <summary>
        /// Follows the same steps, with altFiyatVirgulSonrasi as the place count.
        /// </summary>
        public static string altFiyatCevir(string sayi)
        {
            string sonuc = "";
            // An empty string is swapped for "0.00" before parsing. Where the current culture
            // reads that text as zero, the result is zero in the configured format, whereas the
            // other string overloads send empty input to the catch and return "".
            if (sayi == "")
            {
                sayi = "0.00";
            }
            float _sayi = 0;
            try
            {
                _sayi = float.Parse(sayi);
                string _str = "{0:#" + frmGiris.clsSeparatorDegeri + "##0";
                if (frmGiris.altFiyatVirgulSonrasi > 0)
                {
                    _str = _str + frmGiris.clsDecimalDegeri;
                }
                for (int i = 0; i < frmGiris.altFiyatVirgulSonrasi; i++)
                {
                    _str = _str + "0";
                }
                _str = _str + "}";

                sonuc = string.Format(_str, _sayi);
            }
            catch
            {
                sonuc = sayi.Replace("NaN", "0");
            }

            return sonuc;


        }
        public static string altFiyatCevir(float floatSayi)
        {
            string sonuc = "";

            try
            {
                string _str = "{0:#" + frmGiris.clsSeparatorDegeri + "##0";
                if (frmGiris.altFiyatVirgulSonrasi > 0)
                {
                    _str = _str + frmGiris.clsDecimalDegeri;
                }
                for (int i = 0; i < frmGiris.altFiyatVirgulSonrasi; i++)
                {
                    _str = _str + "0";
                }
                _str = _str + "}";
                sonuc = string.Format(_str, floatSayi);
            }
            catch
            {
                sonuc = floatSayi.ToString().Replace("NaN", "0");
            }

            return sonuc;
        }

        /// <summary>
        /// The place count comes from the caller instead of frmGiris, while the grouping and
        /// decimal characters still come from frmGiris; a count of 0 or less gives a whole-number
        /// pattern.
        /// </summary>
        public static string sayiCevir(string sayi, int virgulSonrasiKarakter)
        {
            string sonuc = "";
            float _sayi = 0;
            try
            {
                _sayi = float.Parse(sayi);
                string _str = "{0:#" + frmGiris.clsSeparatorDegeri + "##0";
                if (virgulSonrasiKarakter > 0)
                {
                    _str = _str + frmGiris.clsDecimalDegeri;
                }
                for (int i = 0; i < virgulSonrasiKarakter; i++)
                {
                    _str = _str + "0";
                }
                _str = _str + "}";

                sonuc = string.Format(_str, _sayi);
            }
            catch
            {
                sonuc = sayi.Replace("NaN", "0");
            }

            return sonuc;


        }
        /// <summary>
        /// Float version of sayiCevir; on failure it falls back to the float's plain ToString text.
        /// </summary>
        public static string sayiCevir(float floatSayi, int virgulSonrasiKarakter)
        {
            string sonuc = "";

            try
            {
                string _str = "{0:#" + frmGiris.clsSeparatorDegeri + "##0";
                if (virgulSonrasiKarakter > 0)
                {
                    _str = _str + frmGiris.clsDecimalDegeri;
                }
                for (int i = 0; i < virgulSonrasiKarakter; i++)
                {
                    _str = _str + "0";
                }
                _str = _str + "}";
                sonuc = string.Format(_str, floatSayi);
            }
            catch
            {
                sonuc = floatSayi.ToString().Replace("NaN", "0");
            }

            return sonuc;
        }

    }
}
