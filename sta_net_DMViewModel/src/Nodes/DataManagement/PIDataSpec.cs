using System;
using System.Globalization;
using AlreRen.DataMinerNodes.ViewModel.Support;
using Newtonsoft.Json;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    public class PIDataSpec : ViewModelBase
    {
        //Seems like the PI DLLs didn't handle dates for non-US locales very well.  Using this helper function the data can be broadly converted between
        //cultures
        private static string ConvertDTBetweenLocales(string sDT, System.Globalization.CultureInfo fromCI, System.Globalization.CultureInfo toCI)
        {
            // If no culture can parse the text, the input is returned unchanged rather than
            // failing.
            string dtOut = sDT;
            DateTime dtParsed;

            // DateTimeStyles.None means the parsed value is treated as unspecified kind, so no
            // time zone shift happens during the conversion.
            if (DateTime.TryParse(sDT, fromCI, DateTimeStyles.None, out dtParsed))
            {//We were able to use the "fromCI": so convert it using the "toCI" and save the results
                dtOut = dtParsed.ToString(toCI);
            }
            else
            {//Wasn't able to parse it using the "fromCI"... the broad conversion approach here is to try and parse it by cycling
                //through the supported cultures on the local machine
                foreach (System.Globalization.CultureInfo ci in System.Globalization.CultureInfo.GetCultures(CultureTypes.SpecificCultures | CultureTypes.InstalledWin32Cultures))
                {
                    // The first installed culture that parses wins, so an ambiguous date such as
                    // 03/04 may be read with day and month swapped.
                    if (DateTime.TryParse(sDT, ci, DateTimeStyles.None, out dtParsed))
                    {
                        dtOut = dtParsed.ToString(toCI);
                        break;
                    }
                }
            }
            return (dtOut);
        }

        public static string DTForRead(string sDTValue)
        {
            // Stored dates are kept in US format; reading turns them into the current culture for
            // display.
            System.Globalization.CultureInfo ciFrom = new CultureInfo("en-us", true);

            return ConvertDTBetweenLocales(sDTValue, ciFrom, CultureInfo.CurrentCulture);
        }

        public static string DTForWrite(string sDTValue)
        {
            // Writing turns a value typed in the current culture into US format before it is
            // stored.
            System.Globalization.CultureInfo ciTo = new CultureInfo("en-us", true);

            return ConvertDTBetweenLocales(sDTValue, CultureInfo.CurrentCulture, ciTo);
        }
    }
}
