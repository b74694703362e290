namespace STATISTICA
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ProgressBar inherits every member from this interface, so members go here and each keeps its
    /// DISPID.
    /// </summary>
    [ComImport]
    [Guid("C9E2A058-3D45-11D4-9FF4-00C04FA0D540")]
    public interface _ProgressBar
    {
        [DispId(1610743810)]
        string Name
        {
            [DispId(1610743810)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1610743810)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1610743814)]
        int CurrentCounter
        {
            [DispId(1610743814)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743814)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(1610743816)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void IncreaseCounter([In] int Value = 1);

        /// <summary>
        /// Cancelled should be polled during long fetches so the user's cancel request is seen
        /// between steps.
        /// </summary>
        [DispId(1610743818)]
        bool Cancelled
        {
            [DispId(1610743818)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Remove takes the bar off the host; call it on every exit path, including a cancel or an
        /// exception.
        /// </summary>
        [DispId(1610743819)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Remove();

        [DispId(1610743822)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EnablePumpPolling([In] bool b);
    }
}
