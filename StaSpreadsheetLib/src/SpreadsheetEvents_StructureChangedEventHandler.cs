/*
 * StructureChanged handler: takes a change code, integer Index, HowMany and From arguments, and a
 * Last flag.
 */
using System;
using System.Runtime.InteropServices;
using STATISTICA;

namespace StaSpreadsheetLib
{
    [ComVisible(false)]
    public delegate void SpreadsheetEvents_StructureChangedEventHandler([In] StructureChangeType Code, [In] int Index, [In] int HowMany, [In] int From, [In] bool Last);
}
