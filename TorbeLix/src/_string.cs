/*
 * Converts between numbers and text when the decimal separator in frmGiris.clsDecimalDegeri may be
 * a comma. When it is ",", parsing turns dots into commas before float.Parse, and formatting turns
 * commas back into dots, so text written out carries a dot. The _float helpers swallow every error
 * and return zero. INTEGER, DOUBLE and DATETIME let exceptions through.
 */
using System;

namespace TorbeLix
{
    class _float
    {
        /// <summary>
        /// With separator ",", the text "12.5" is parsed as "12,5". Null, empty or unparseable text
        /// is caught and returns 0, so a real zero and a failure look the same.
        /// </summary>
        public static float Parse(string str)
        {
            float deger = 0;
            try
            {
                if (frmGiris.clsDecimalDegeri == ",")
                {
                    deger = float.Parse(str.Replace(".", ","));

                }
                else
                {
                    deger = float.Parse(str);
                }
            }
            catch
            {


            }

            return deger;
        }

        /// <summary>
        /// Applies the same rule to obj.ToString(); a null obj throws inside the try and also
        /// returns 0.
        /// </summary>
        public static float Parse(object obj)
        {
            float deger = 0;
            try
            {
                if (frmGiris.clsDecimalDegeri == ",")
                {
                    deger = float.Parse(obj.ToString().Replace(".", ","));
                }
                else
                {
                    deger = float.Parse(obj.ToString());
                }
            }
            catch
            {


            }

            return deger;

        }

        /// <summary>
        /// Works in the other direction: with separator ",", the text "3,75" becomes "3.75". A null
        /// obj leaves the default "0".
        /// </summary>
        public static string ParseStr(object obj)
        {
            string deger = "0";

            try
            {
                if (frmGiris.clsDecimalDegeri == ",")
                {
                    deger = obj.ToString().Replace(",", ".");
                }
                else
                {
                    deger = obj.ToString();
                }
            }
            catch
            {


            }

            return deger;
        }
    }

    class _String
    {
        /// <summary>
        /// Every comma in the formatted text becomes a dot, including commas that come from the
        /// format string itself or from obj.
        /// </summary>
        public static string Format(string format, object obj)
        {
            string deger = "";
            if (frmGiris.clsDecimalDegeri == ",")
            {
                deger = string.Format(format, obj).Replace(",", ".");
            }
            else
            {
                deger = string.Format(format, obj);
            }
            return deger;
        }
        public static string Format(string format, float obj)
        {
            string deger = "";
            if (frmGiris.clsDecimalDegeri == ",")
            {
                deger = string.Format(format, obj).Replace(",", ".");
            }
            else
            {
                deger = string.Format(format, obj);
            }
            // A NaN float is written as "0" instead of "NaN".
            return deger.Replace("NaN", "0");
        }
        public static string Format(string format, string obj)
        {
            string deger = "";
            if (frmGiris.clsDecimalDegeri == ",")
            {
                deger = string.Format(format, obj).Replace(",", ".");
            }
            else
            {
                deger = string.Format(format, obj);
            }
            return deger;
        }
       
        public static string Format(string format, DateTime obj)
        {
            string deger = "";
            // Chooses by the current culture's LCID rather than by frmGiris.clsDecimalDegeri, so
            // this overload can behave differently from the others.
            if (System.Globalization.CultureInfo.CurrentCulture.LCID == 1055)
            {
                deger =string.Format(format, obj).Replace(",",".");
            }
            else
            {
                deger =string.Format(format, obj);
            }

            return deger;
        }

    }

    /// <summary>
    /// Adds nothing; it lets callers write _string.Format for the inherited static methods.
    /// </summary>
    class _string : _String
    {
    }

    /// <summary>
    /// The name the document transfers use for _float.
    /// </summary>
    class @float : _float
    {
    }

    /// <summary>
    /// Integer parsing that also reads a bit column's text ("True"/"False") as 1/0.
    /// </summary>
    class INTEGER
    {
        public static int Parse(string str)
        {
            bool deger;
            if (bool.TryParse(str, out deger))
            {
                return deger ? 1 : 0;
            }
            // Text that is not a boolean goes to int.Parse, which throws on null, empty or
            // non-integer text; nothing here catches it.
            return int.Parse(str);
        }
    }

    class DOUBLE
    {
        public static double Parse(string str)
        {
            return double.Parse(str);
        }
    }

    class DATETIME
    {
        public static DateTime Parse(string str)
        {
            return DateTime.Parse(str);
        }
    }
}
