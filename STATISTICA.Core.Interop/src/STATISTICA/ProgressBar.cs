namespace STATISTICA
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport]
    [Guid("C9E2A059-3D45-11D4-9FF4-00C04FA0D540")]
    public interface ProgressBar : _ProgressBar
    {
    }
}
