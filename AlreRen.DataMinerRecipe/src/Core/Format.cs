/*
 * Turns numbers into display text: doubles in the current UI culture's grouped number format with
 * a set count of decimals, and doubles or ints in US format for text that must not depend on the
 * user's culture.
 */
using System.Globalization;

namespace AlreRen.DataMinerRecipe.Core
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class Format
    {
        public Format()
        { }

        internal static string ToString(double val, int nofdecpla)
        {
            // NaN becomes an empty string rather than the culture's NaN symbol.
            if (double.IsNaN(val))
                return "";
            else
            {
                // A culture's NumberFormat may be read-only, so a clone is changed instead; e.g.
                // 1234.567 with 2 decimals gives 1,234.57 under en-US.
                NumberFormatInfo form = (NumberFormatInfo)System.Globalization.CultureInfo.CurrentUICulture.NumberFormat.Clone();
                form.NumberDecimalDigits = nofdecpla;
                return val.ToString("N", form);
            }
        }

        internal static string ToString(double val)
        {
            return Format.ToString(val, Core.Format.NumberOfDecimalPlaces);
        }

        internal static int NumberOfDecimalPlaces
        {
            get
            {
                return 2;
            }
        }
        
        /// <summary>
        /// Parse the double value into the US numeric format
        /// </summary>
        internal static string ParseToUSLocale(double dVal)
        {
            CultureInfo usa = new CultureInfo("en-US");
            // Uses a dot as decimal separator, so 0.5 gives 0.5 even under a culture that writes
            // 0,5.
            return dVal.ToString(usa.NumberFormat);
        }

        /// <summary>
        /// Parse the int value into the US numeric format
        /// </summary>
        internal static string ParseToUSLocale(int iVal)
        {
            CultureInfo usa = new CultureInfo("en-US");
            return iVal.ToString(usa.NumberFormat);
        }
    }
}
