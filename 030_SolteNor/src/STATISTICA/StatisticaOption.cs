namespace STATISTICA
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    // Gathered from the copies in 041_ProcessDataExplorer;
    // 041_ProcessDataExplorer held the fullest one.
    [Guid("64146D58-2B68-11d4-9714-00E029434088")]
    [ComImport]
    public interface StatisticaOption
    {
      [DispId(1610743828)]
      SpreadsheetOption Spreadsheet
      {
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610743828)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
      }
    }
}
