/*
 * Declares the COM interface of a DataMiner node, identified by its GUID and marked for type
 * equivalence so it can match an identically identified interface from another assembly. Each
 * member is a dispatch call by DispId, and Name is the only member that can be set, passed as a
 * BSTR.
 */
namespace STATISTICADataMiner
{
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [DefaultMember("Name"), Guid("C9E2A067-3D45-11D4-9FF4-00C04FA0D540"), ComImport, TypeIdentifier]
    public interface DataMinerNode
    {
        [DispId(0x60010001)]
        DataMiner Parent
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010001)]
            get;
        }
        /// <summary>
        /// DispId 0 makes Name the default value member, which matches the DefaultMember attribute
        /// on the interface.
        /// </summary>
        [DispId(0)]
        string Name
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
            [param: MarshalAs(UnmanagedType.BStr), In]
            set;
        }
        [DispId(0x6001003C)]
        bool SupportsByGroup
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6001003C)]
            get;
        }
        [DispId(0x6001003D)]
        bool ByGroupEnabled
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6001003D)]
            get;
        }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6001003E)]
        bool EditByGroup();
    }
}
