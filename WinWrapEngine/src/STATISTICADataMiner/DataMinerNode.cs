/*
 * Declares a COM dispatch interface that the runtime matches to an existing COM type by GUID, so
 * managed code can read or rename a node through its default Name property and call RouteOutput.
 */
#pragma warning disable 1591

namespace STATISTICADataMiner
{
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport()]
    [DefaultMember("Name")]
    [Guid("C9E2A067-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeIdentifier]
    public interface DataMinerNode
    {
        [DispId(0)]
        string Name
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(0)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(0)]
            set;
        }

        /// <summary>
        /// The argument is marshaled as a COM VARIANT, and the result comes back as a
        /// DataMinerNodes interface pointer.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60020015)]
        DataMinerNodes RouteOutput([In()] [MarshalAs(UnmanagedType.Struct)] object output);
    }
}
#pragma warning restore 1591
