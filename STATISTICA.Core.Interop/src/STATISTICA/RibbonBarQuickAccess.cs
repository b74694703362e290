/*
 * Imports a COM interface that manages a set of entries by integer command id and by macro path
 * string, with checks, additions, removals and two bulk operations.
 */
namespace STATISTICA
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("94E90BDA-F587-41E4-942D-F95DC65D33C1"), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface RibbonBarQuickAccess
    {
        /// <summary>
        /// No member carries a DispId, so late-bound names are resolved at run time, while
        /// early-bound calls rely on declaration order; command ids are plain ints passed through
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool HasCommand([In] int iCommand);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddCommand([In] int iCommand);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveCommand([In] int iCommand);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool HasMacro([MarshalAs(UnmanagedType.BStr), In] string Path);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool AddMacro([MarshalAs(UnmanagedType.BStr), In] string MacroPath);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool RemoveMacro([MarshalAs(UnmanagedType.BStr), In] string MacroPath);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveAll();
    }
}
