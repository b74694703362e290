/*
 * Imports the COM collection of one report's items, giving a count, indexed access and foreach
 * enumeration over ReportObject entries.
 */
namespace STATISTICA
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("206FD136-53C0-4D7D-8604-B17301E0DC0C")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [ComImport]
    public interface ReportObjects : System.Collections.IEnumerable
    { 
    	[DispId(0x60020000)] 
    	Report Parent
    	{
    		[DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall)]
    		[return: MarshalAs(UnmanagedType.Interface)]
    		get;
    	}
    	
    	/// <summary>
    	/// DispId -4 is the standard COM id for the new-enumerator member; the custom marshaler
    	/// turns the IEnumVARIANT that COM returns into an IEnumerator, which is what lets foreach
    	/// walk the collection.
    	/// </summary>
    	[DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)]
    	[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] 
    	IEnumerator GetEnumerator();
    	
    	/// <summary>
    	/// DispId 0 makes this the default member, so late-bound callers can index the collection
    	/// without naming the property.
    	/// </summary>
    	[DispId(0)] 
    	ReportObject this[[In] int Index]
    	{
    		[MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
    		[return: MarshalAs(UnmanagedType.Interface)]
    		get;
    	}
    	
    	[DispId(0x60020003)] 
    	int Count
    	{
    		[DispId(0x60020003), MethodImpl(MethodImplOptions.InternalCall)]
    		get;
    	}
    }
}
