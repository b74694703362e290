namespace STATISTICA
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    // Gathered from the copies in 024_STATISTICA; 024_STATISTICA held the fullest one.
    [ComImport]
    [DefaultMember("Item")]
    [Guid("C9E2A009-3D45-11D4-9FF4-00C04FA0D540")]
    public interface Areas : System.Collections.IEnumerable
    {
        [DispId(1610743811)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743811)]
            get;
        }
    }
}
