/*
 * Exposes a COM dictionary object to .NET code. The class is a ComImport wrapper whose members
 * have no managed bodies, so the runtime forwards every call to the underlying COM object. Keys
 * and values cross as VARIANTs, text as BSTRs, and other dictionaries as interface pointers.
 * Entries are reached by key, by index, or by key prefix or suffix, and the whole contents can be
 * loaded from or written to a string.
 */
namespace DICTIONARYLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// FCanCreate together with the Guid lets `new DictionaryClass()` activate the COM object.
    /// ClassInterface None generates no class interface, so COM sees these members only through
    /// _Dictionary and Dictionary.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate), ComConversionLoss, Guid("CF9BDCB5-BCAA-4FF6-9462-09E597AAB099"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class DictionaryClass : _Dictionary, Dictionary
    {
        /// <summary>
        /// DispId 0 makes set_Item and get_Item the default member, so late-bound callers reach
        /// them through plain indexing. Marking the arguments [In] means the COM side's changes to
        /// the ref VARIANTs are not copied back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0)]
        public virtual extern void set_Item([In, MarshalAs(UnmanagedType.Struct)] ref object Key, [In, MarshalAs(UnmanagedType.Struct)] ref object Item);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0)][return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_Item([In, MarshalAs(UnmanagedType.Struct)] ref object Key);
        /// <summary>
        /// The Default VARIANT is passed by ref alongside the key, in the same way as the other key
        /// arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)][return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Get([In, MarshalAs(UnmanagedType.Struct)] ref object Key, [In, MarshalAs(UnmanagedType.Struct)] ref object Default);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020003)]
        public virtual extern void Set([In, MarshalAs(UnmanagedType.Struct)] ref object Key, [In, MarshalAs(UnmanagedType.Struct)] ref object Item);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60020008)][return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_ItemsFromPrefix([In, MarshalAs(UnmanagedType.Struct)] ref object KeyPrefix);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60020009)][return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_KeysFromPrefix([In, MarshalAs(UnmanagedType.Struct)] ref object KeyPrefix);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6002000a)]
        public virtual extern void set_Key([In, MarshalAs(UnmanagedType.Struct)] ref object Key, [In, MarshalAs(UnmanagedType.Struct)] ref object A_2);
        /// <summary>
        /// Unlike keys, the index crosses by value as a plain 32-bit int rather than as a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6002000b)][return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_KeyAt([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6002000c)][return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_ItemAt([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000d)]
        public virtual extern void Remove([In, MarshalAs(UnmanagedType.Struct)] ref object Key);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000e)]
        public virtual extern void RemoveAt([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000f)]
        public virtual extern void RemoveAll();
        /// <summary>
        /// The managed string is marshaled in as a BSTR; Write and WriteYaml hand back BSTRs that
        /// the marshaler turns into strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020010)]
        public virtual extern void Load([In, MarshalAs(UnmanagedType.BStr)] string bstrDictionaryInformation);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020011)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Write();
        /// <summary>
        /// The source dictionary crosses as a COM interface pointer. KeyPrefix is passed by value
        /// rather than by ref and may be omitted by callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020012)]
        public virtual extern void AddFrom([In, MarshalAs(UnmanagedType.Interface)] Dictionary d, [In, Optional, MarshalAs(UnmanagedType.Struct)] object KeyPrefix);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60020013)][return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_ItemsFromSuffix([In, MarshalAs(UnmanagedType.Struct)] ref object KeySuffix);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60020014)][return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_KeysFromSuffix([In, MarshalAs(UnmanagedType.Struct)] ref object KeySuffix);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020015)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string WriteYaml();
        // Called by stat.exe; its DispId is not confirmed.
        [DispId(0x60020020)]
        public virtual extern object Keys { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Struct)][DispId(0x60020020)] get; }
        /// <summary>
        /// Takes the key by ref as a VARIANT, like the indexer, and returns its answer as a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60020021)]
        public virtual extern bool get_Exists([In, MarshalAs(UnmanagedType.Struct)] ref object Key);
        // Called by the Data Miner Recipe; its DispId is not confirmed.
        [DispId(1610747140)]
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610747140)] get; }
    }
}
