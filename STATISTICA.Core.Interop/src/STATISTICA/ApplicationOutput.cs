namespace STATISTICA
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("C9E2A08C-3D45-11D4-9FF4-00C04FA0D540")]
    [ComImport]
    public interface ApplicationOutput
    {
      /// <summary>
      /// Set-only. The property has no getter, so reading it from C# does not compile.
      /// </summary>
      [DispId(1610743809)]
      bool Visible
      {
        [DispId(1610743809)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
      }

      [DispId(1610743810)]
      bool HasWorkbook
      {
        [DispId(1610743810)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
      }

      [DispId(1610743811)]
      Workbook Workbook
      {
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
      }
    }
}
