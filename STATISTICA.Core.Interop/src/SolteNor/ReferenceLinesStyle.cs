/*
 * Declares the COM style object for a set of reference lines. It has the same common members and
 * DispIds as ReferenceLineStyle, a CopyFrom that takes another ReferenceLinesStyle, and a Count
 * that can be assigned, unlike the read-only Count of the ReferenceLines collection. It also
 * derives from IEnumerable, but declares no indexer. Entries can therefore be reached only through
 * foreach over the marshaled enumerator.
 */
namespace SolteNor
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System;
    using System.Collections;
    
    
    [Guid("C9E2B130-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    public interface ReferenceLinesStyle : _IGStyle, System.Collections.IEnumerable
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
            // The setter takes a BSTR marked In, so the new name goes only from managed code to
            // the COM object.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610743810)]
            [param: MarshalAs(UnmanagedType.BStr), In()]
            set;
        }
        
        [DispId(1610743812)]
        GraphicsStyles GraphicsStyles
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610743812)]
            get;
        }
        
        [DispId(1610743813)]
        GraphicsStyleType Type
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610743813)]
            get;
        }
        
        /// <summary>
        /// The bool result crosses as a COM VARIANT_BOOL, which is how bool marshals by default on
        /// these interfaces.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743814)]
        bool Clear();
        
        /// <summary>
        /// Unlike ReferenceLineStyle.CopyFrom, this one accepts only a ReferenceLinesStyle, so
        /// copying between the single and set styles is not possible through this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809344)]
        void CopyFrom([MarshalAs(UnmanagedType.Interface), In()] SolteNor.ReferenceLinesStyle Style);
        
        [DispId(1610809345)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610809345)]
            get;
            // Count is set through the same DispId it is read from; any change to the entries the
            // COM object makes as a result is not visible in this declaration.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610809345)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Same new-enum pattern as the collections: DispId -4 plus the IEnumVARIANT-to-IEnumerator
        /// marshaler. It is the only route to the entries, since no indexer is declared.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cust"+
            "omMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();
    }
}
