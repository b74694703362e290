/*
 * Declares a COM collection interface that .NET code can enumerate, add items to under an optional
 * key, and count.
 */
#pragma warning disable 1591

namespace COLLECTIONLib
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Reflection;

    [CompilerGenerated]
    [TypeIdentifier]
    [Guid("873026A7-3AB3-11D5-A6D4-000000000000")]
    [DefaultMember("Item")]
    [ComImport]
    public interface IXCollection : IEnumerable
    {
        /// <summary>
        /// Both arguments marshal as VARIANTs; leaving Key out passes COM a missing-argument marker
        /// instead of a value.
        /// </summary>
        [DispId(1)]
        void Add([In][MarshalAs(UnmanagedType.Struct)] object Item, [In][MarshalAs(UnmanagedType.Struct)][Optional] object Key);
        [DispId(3)]
        int Count { [DispId(3)] get; }
    }
}
