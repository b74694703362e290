/*
 * Declares a COM interface for a data miner node whose only exposed member is its readable and
 * writable name.
 */
#pragma warning disable 1591

namespace STATISTICADataMiner
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Reflection;

    [CompilerGenerated]
    [TypeIdentifier]
    [Guid("C9E2A067-3D45-11D4-9FF4-00C04FA0D540")]
    [DefaultMember("Name")]
    [ComImport]
    public interface DataMinerNode
    {
        /// <summary>
        /// DispId 0 makes Name the default dispatch member; values cross as BSTR strings both ways.
        /// </summary>
        [DispId(0)]
        string Name { [DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
    }
}
