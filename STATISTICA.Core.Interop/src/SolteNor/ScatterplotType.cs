/*
 * Declares the COM object that holds scatterplot settings for a graph. These are the plot type,
 * growth mode, maximum point size, a flag for ignoring the weight variable, and a
 * ScatterplotTypeStyle that can be read or replaced. IsCustomized, ActivateStyle, DefaultStyle and
 * CopyToStyle take at most one argument, and their effects happen entirely in the COM object.
 * Members in the 1610809344 DispId group come before those in the 1610874880 group. This order
 * fixes the vtable slots, so inserting or moving members would send early-bound calls to the wrong
 * slot.
 */
namespace SolteNor
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System;
    
    
    [Guid("C9E2B0DC-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    public interface ScatterplotType : _IObjectProp
    {
        
        [DispId(1610743808)]
        STATISTICA._Application Application
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610743808)]
            get;
        }
        
        [DispId(1610743809)]
        object Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1610743809)]
            get;
        }
        
        [DispId(1610743810)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610743810)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1610743811)]
        Graph GraphDocument
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610743811)]
            get;
        }
        
        /// <summary>
        /// The bool result crosses as a COM VARIANT_BOOL, the default for bool on these interfaces,
        /// as does IgnoreWeightVariable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809344)]
        bool IsCustomized();
        
        /// <summary>
        /// ActivateStyle and DefaultStyle take no arguments and return nothing, so any result of
        /// them shows only through later reads of this object's properties.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809345)]
        void ActivateStyle();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809346)]
        void DefaultStyle();
        
        /// <summary>
        /// The argument is marshaled as a VARIANT and marked Optional, so callers may leave it out.
        /// Because it is typed object, the compiler checks nothing about what is passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809347)]
        void CopyToStyle([MarshalAs(UnmanagedType.Struct), In(), Optional()] object inStyle);
        
        /// <summary>
        /// Read and written as a typed interface, so setting it hands the COM object another style
        /// object rather than copied values.
        /// </summary>
        [DispId(1610874880)]
        SolteNor.ScatterplotTypeStyle Style
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610874880)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610874880)]
            [param: MarshalAs(UnmanagedType.Interface), In()]
            set;
        }
        
        /// <summary>
        /// Type and GrowthMode cross as the underlying int of their enums. An int cast into these
        /// enums, such as (ScatterplotGrowth)7, is therefore passed on unchecked to the COM object.
        /// </summary>
        [DispId(1610874882)]
        SolteNor.TypeScatterplot Type
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610874882)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610874882)]
            [param: In()]
            set;
        }
        
        [DispId(1610874884)]
        SolteNor.ScatterplotGrowth GrowthMode
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610874884)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610874884)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// A plain int with no range declared here; any limit on the value is applied by the COM
        /// object.
        /// </summary>
        [DispId(1610874886)]
        int MaxPointSize
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610874886)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610874886)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Read and set through one DispId like the other read-write properties; the flag's effect
        /// is applied on the COM side.
        /// </summary>
        [DispId(1610874888)]
        bool IgnoreWeightVariable
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610874888)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610874888)]
            [param: In()]
            set;
        }
    }
}
