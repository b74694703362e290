/*
 * Declares the COM dictionary interface, a keyed store whose keys and items cross as VARIANTs,
 * reached early-bound or through IDispatch by the DispIds given here. get_Item and set_Item form
 * the default indexed property. Get and Set, the prefix and suffix queries, Exists and Remove take
 * the same VARIANT keys, while KeyAt, ItemAt and RemoveAt take an int position instead. Load takes
 * the contents as a single BSTR, and Write and WriteYaml each return one.
 */
namespace DICTIONARYLib {

    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    [ComImport()]
    [TypeLibType(((short)(TypeLibTypeFlags.FDual|TypeLibTypeFlags.FNonExtensible|TypeLibTypeFlags.FDispatchable)))]
    [Guid("31427C9E-91A2-4824-8876-16C12E8DB0C6")]
    [ComConversionLoss()]
    public interface _Dictionary {
        
        /// <summary>
        /// DispId 0 is the COM default member, so a late-bound caller that indexes the object
        /// directly, as dict(key) = value, lands on this pair; the put and the get share DispId 0
        /// because COM files both accessors of a property under one DispId.
        /// </summary>
        [DispId(0)]
        void set_Item([In] [MarshalAs(UnmanagedType.Struct)] ref object Key, [In] [MarshalAs(UnmanagedType.Struct)] ref object Item);
        
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_Item([In] [MarshalAs(UnmanagedType.Struct)] ref object Key);
        
        /// <summary>
        /// Returns Default when Key is absent; unlike get_Item, the caller chooses the fallback
        /// value. Default is optional (the Stepwise Model Builder calls Get with the key alone).
        /// </summary>
        [DispId(1610743810)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Get([In] [MarshalAs(UnmanagedType.Struct)] ref object Key, [In, Optional] [MarshalAs(UnmanagedType.Struct)] ref object Default);
        
        [DispId(1610743811)]
        void Set([In] [MarshalAs(UnmanagedType.Struct)] ref object Key, [In] [MarshalAs(UnmanagedType.Struct)] ref object Item);
        
        [DispId(1610743816)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_ItemsFromPrefix([In] [MarshalAs(UnmanagedType.Struct)] ref object KeyPrefix);
        
        [DispId(1610743817)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_KeysFromPrefix([In] [MarshalAs(UnmanagedType.Struct)] ref object KeyPrefix);

        [DispId(1610743818)]
        void set_Key([In] [MarshalAs(UnmanagedType.Struct)] ref object Key, [In] [MarshalAs(UnmanagedType.Struct)] ref object A_2);

        /// <summary>
        /// Paired with Count, get_KeyAt and get_ItemAt let a caller read entries by position rather
        /// than by key.
        /// </summary>
        [DispId(1610743819)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_KeyAt([In] int Index);

        [DispId(1610743820)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_ItemAt([In] int Index);
        
        [DispId(1610743821)]
        void Remove([In] [MarshalAs(UnmanagedType.Struct)] ref object Key);
        
        [DispId(1610743822)]
        void RemoveAt([In] int Index);
        
        [DispId(1610743823)]
        void RemoveAll();
        
        [DispId(1610743824)]
        void Load([In] [MarshalAs(UnmanagedType.BStr)] string bstrDictionaryInformation);
        
        [DispId(1610743825)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Write();
        
        /// <summary>
        /// KeyPrefix is [Optional] and, unlike the keys elsewhere, passed by value; when a caller
        /// leaves it out, C# passes Type.Missing.
        /// </summary>
        [DispId(1610743826)]
        void AddFrom([In] [MarshalAs(UnmanagedType.Interface)] Dictionary d, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object KeyPrefix);
        
        [DispId(1610743827)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_ItemsFromSuffix([In] [MarshalAs(UnmanagedType.Struct)] ref object KeySuffix);
        
        [DispId(1610743828)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_KeysFromSuffix([In] [MarshalAs(UnmanagedType.Struct)] ref object KeySuffix);
        
        [DispId(1610743829)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string WriteYaml();
        // Called by stat.exe; its DispId is not confirmed.
        /// <summary>All keys, as an array.</summary>
        [DispId(0x60020020)]
        object Keys { [return: MarshalAs(UnmanagedType.Struct)][DispId(0x60020020)] get; }
        /// <summary>
        /// 0x60020020 and 0x60020021 are 1610743840 and 1610743841 in decimal, just above
        /// WriteYaml's 1610743829, so no two members here share a DispId except the get_Item and
        /// set_Item pair.
        /// </summary>
        [DispId(0x60020021)]
        bool get_Exists([In, MarshalAs(UnmanagedType.Struct)] ref object Key);
        // Called by the Data Miner Recipe; its DispId is not confirmed.
        [DispId(1610747140)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610747140)] get; }
    }
}
