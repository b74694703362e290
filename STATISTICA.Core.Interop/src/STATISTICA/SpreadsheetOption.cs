namespace STATISTICA
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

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

      // Called by STATISTICA.DatabaseHelper; its DispId is not confirmed.
      bool UseExcelJulianDate
      {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
      }
      // Called by stat.exe; its DispId is not confirmed.
      [DispId(1610743850)]
      TextEncoding DefaultTextEncoding { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743850)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743850)] set; }
        // Called by the Data Miner Recipe; its DispId is not confirmed.
        [DispId(1610747033)]
        bool LoggingEnabled { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610747033)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610747033)] set; }

        [DispId(1610747034)]
        bool LoggingPromptComments { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610747034)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610747034)] set; }

        [DispId(1610747035)]
        int MaxNumberOfTextLabels { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610747035)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610747035)] set; }
    }
}
