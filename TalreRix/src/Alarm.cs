/*
 * Declares a COM object that links to a Taskset, a late-bound Task and an AlarmDataCollection. It
 * also has an AutoSave flag and explicit Save and Refresh calls.
 */
namespace TalreRix {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// These Attribute-suffixed names are the same interop attributes used elsewhere, so this
    /// interface is imported exactly like the others.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("86C68CE1-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibTypeAttribute((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    public interface Alarm
    {

        [DispId(1610743808)]
        Taskset Taskset
        {
            [DispId(1610743808)]
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Task is marshalled as IDispatch and typed as object, so callers reach its members only
        /// by late binding or by casting to a known interface.
        /// </summary>
        [DispId(1610743809)]
        object Task
        {
            [DispId(1610743809)]
            [return: MarshalAsAttribute(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610743810)]
        AlarmDataCollection Data
        {
            [DispId(1610743810)]
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610743811)]
        bool AutoSave
        {
            [DispId(1610743811)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743811)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(1610743813)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Save();

        [DispId(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Refresh();
    }
}
