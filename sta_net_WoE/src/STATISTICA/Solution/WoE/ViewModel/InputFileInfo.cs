/*
 * Holds an input file's case count, full name and timestamp, filled either through the
 * three-argument constructor or through the settable properties.
 */
using System;

namespace AlreRen.STATISTICA.Solution.WoE.ViewModel
{
    public class InputFileInfo
    {
        public InputFileInfo() { }

        public InputFileInfo(int pNCases, String pFullName, DateTime pDateTimeStamp)
        {
            NCases = pNCases;
            FullName = pFullName;
            DateTimeStamp = pDateTimeStamp;
        }

        public int NCases { get; set; }

        public String FullName { get; set; }

        public DateTime DateTimeStamp { get; set; }
    }
}
