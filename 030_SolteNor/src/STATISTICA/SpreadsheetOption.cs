namespace STATISTICA
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    // Gathered from the copies in 041_ProcessDataExplorer;
    // 041_ProcessDataExplorer held the fullest one.
    [Guid("C9E2A023-3D45-11D4-9FF4-00C04FA0D540")]
    [ComImport]
    public interface SpreadsheetOption
    {
      [DispId(1610743814)]
      bool AutoRecalculate
      {
        [DispId(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [DispId(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
      }

      // Called by 006 (STATISTICA.DatabaseHelper); its DispId is not known here.
      bool UseExcelJulianDate
      {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
      }
    }
}
