/*
 * Imports a COM interface with the same three macro-path methods as RibbonBarQuickAccess plus a
 * getter that returns a RibbonBarQuickAccess, so both interfaces are reached from this object.
 */
namespace STATISTICA
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("94E90BD9-F587-41E4-942D-F95DC65D33C1"), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface RibbonBarSettings
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool HasMacro([MarshalAs(UnmanagedType.BStr), In] string Path);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool AddMacro([MarshalAs(UnmanagedType.BStr), In] string MacroPath);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool RemoveMacro([MarshalAs(UnmanagedType.BStr), In] string MacroPath);

        /// <summary>
        /// The DispId sits on the property rather than on its getter; the getter returns an
        /// interface pointer that the runtime wraps.
        /// </summary>
        [DispId(0x60020003)]
        RibbonBarQuickAccess QuickAccess
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
