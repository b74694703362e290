/*
 * Binds a dual COM interface over an indexed collection, where each member is reached through its
 * DispId, so those numbers must match the component's type library. Items are read and written as
 * VARIANTs through the default indexer. Count reports the size, Add takes a VARIANT and returns an
 * int, Remove drops an item by its integer position, and get_BuiltIn answers for a given index.
 */
using STATISTICA;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STATISTICA {
    
    
    [ComImport()]
    [Guid("C9E2A022-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(((short)(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    public interface CustomLists {
        
        [DispId(1610743808)]
        _Application Application {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610743808)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(1610743809)]
        _Application Parent {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610743809)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(1610743810)]
        int Count {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610743810)]
            get;
        }
        
        /// <summary>
        /// DispId 0 makes this the default member, so late-bound callers reach items without naming
        /// it.
        /// </summary>
        [DispId(0)]
        object this[[In()]int Index] {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            set; }
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743813)]
        int Add([In()][MarshalAs(UnmanagedType.Struct)]object List);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743814)]
        void Remove([In()]int Item);
        
        /// <summary>
        /// SpecialName marks this as an indexed property accessor, which C# can only declare as a
        /// plain method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName()]
        [DispId(1610743815)]
        bool get_BuiltIn([In()]int Index);
    }
}
