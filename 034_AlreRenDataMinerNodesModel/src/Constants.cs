using System.Globalization;

namespace AlreRen.DataMinerNodes.Model
{
    static class Constants
    {
        public const double SMALL = 0.00001;
        public const double EPS = 0.000001;
        public const double BIG = 0.99E36;
        public const double RSMAX = 0.9999;
        public const double PMIN = 0.000000001;
        public const double DEVMAX = 9999.0;
        public const double SHRI = 0.000000099999;

        /// <summary>
        /// Uses the en-GB culture so the separator is always a period whatever the machine's
        /// regional setting; "F14" gives fourteen decimals, e.g. 0.5 gives "0.50000000000000".
        /// </summary>
        public static string ParseToUS(double value)
        {
            return value.ToString("F14", CultureInfo.GetCultureInfo("en-GB"));
        }
    }
}
