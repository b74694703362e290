using System;
using System.Collections.Generic;
using System.Linq;

namespace AlreRen.STATISTICA.Solution.ReportingTable.ViewModel
{
    public static class EnumUtility
    {
        /// <summary>
        /// Helper Method to enumerate an enum type and retrieve the values for use in the controls of the application
        /// </summary>
        /// <typeparam name="T">the value to be returned</typeparam>
        public static IEnumerable<T> GetValues<T>()
        {
            // Cast enumerates in declared value order; T must be an enum type or GetValues throws
            // at runtime.
            return Enum.GetValues(typeof(T)).Cast<T>();
        }
    }
}
