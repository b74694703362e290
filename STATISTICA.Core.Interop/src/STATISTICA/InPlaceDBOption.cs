/*
 * Dual COM interface for options that read from a database in place. It has no CoClass, so it
 * cannot be created with new; instances come only from other COM objects. Each read-write property
 * uses one DispId for both its getter and setter, and the next property's DispId is two higher.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STATISTICA
{

    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("C9E2A06F-3D45-11D4-9FF4-00C04FA0D540")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface InPlaceDBOption
    {
        [DispId(1610743808)]
        _Application Application
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743808)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610743809)]
        _Application Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743809)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The enum is int-based, so the mode crosses as a 32-bit integer, and an undeclared value
        /// reaches the server unchecked.
        /// </summary>
        [DispId(1610743810)]
        STATISTICA.InPlaceDBDetermineNbCasesMode NumberOfCasesMode
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743810)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(1610743810)]
            set;
        }

        /// <summary>
        /// These int properties are plain 32-bit values with no managed range check, so any value,
        /// including zero or a negative one, is passed straight to the server.
        /// </summary>
        [DispId(1610743812)]
        int AssumeCasesFewerThan
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743812)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(1610743812)]
            set;
        }

        [DispId(1610743814)]
        int NumberOfCasesToPreview
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743814)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(1610743814)]
            set;
        }

        [DispId(1610743816)]
        bool TrimBlanks
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743816)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(1610743816)]
            set;
        }
    }
}
