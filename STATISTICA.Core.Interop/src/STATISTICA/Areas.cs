namespace STATISTICA
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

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
