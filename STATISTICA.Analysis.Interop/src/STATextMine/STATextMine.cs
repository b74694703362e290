/*
 * Declares .NET views of COM interfaces for a text-mining component: a common dialog interface,
 * StaAnalysisDialog, and IDocRetrieval, which extends it with crawling and list-handling members.
 * IDocRetrieval repeats all thirteen base members with the same DispIds before its own, because an
 * imported COM interface gets its vtable slots only from its own declared members, in order.
 * StartingPoint, Filter, LevelDepth, LimitMaxItem and DomainRestricted are read-write settings,
 * and Crawl, CrawlToDisk, MakeTableFromList and SaveContentFromList are the operations. Nothing in
 * these declarations enforces an order between setting and calling.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STATextMine
{
    /// <summary>
    /// Base dual interface. The Guid is the COM interface ID and must not change.
    /// DefaultMember("Name") makes Name the member used when a late-bound caller invokes the object
    /// with no member name.
    /// </summary>
    [ComImport]
    [Guid("C9E2A04E-3D45-11D4-9FF4-00C04FA0D540")]
    [DefaultMember("Name")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface StaAnalysisDialog
    {
        /// <summary>
        /// Name comes back as a BSTR marshalled to a .NET string. Application and Parent come back
        /// as IDispatch pointers exposed as object, so callers must cast or late-bind them.
        /// </summary>
        [DispId(0)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(1)]
        object Application { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(1)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(2)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(2)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// There is no managed body: InternalCall with MethodCodeType.Runtime has the runtime route
        /// the call to the COM object. A failing HRESULT from the COM side surfaces as an exception
        /// rather than a return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(3)]
        int OK();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(4)]
        void Cancel();

        /// <summary>
        /// DispIds 5 to 12 have only setters, so these values can be written from .NET but not read
        /// back. An object argument crosses as a VARIANT.
        /// </summary>
        [DispId(5)]
        object ResultsSelection { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(5)] set; }

        [DispId(6)]
        object ResultsSelectionOption { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(6)] set; }

        [DispId(7)]
        object ResultsVariables { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(7)] set; }

        [DispId(8)]
        int ResultsOption { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(8)] set; }

        [DispId(9)]
        object ResultsCodes { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(9)] set; }

        [DispId(10)]
        string ResultsSaveFileName { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(10)] set; }

        [DispId(11)]
        object ResultsValues { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(11)] set; }

        [DispId(12)]
        object ResultsOutputFields { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(12)] set; }
    }

    /// <summary>
    /// This Guid differs from the base interface's and is the ID the runtime uses to query the COM
    /// object for IDocRetrieval specifically.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("C9E2C323-3D45-11D4-9FF4-00C04FA0D540")]
    [DefaultMember("Name")]
    [ComImport]
    public interface IDocRetrieval : StaAnalysisDialog
    {
        /// <summary>
        /// Members through ResultsOutputFields restate the base interface in the same order with
        /// the same DispIds. Removing or reordering them would shift every later vtable slot, so
        /// Crawl and the members after it would call the wrong functions.
        /// </summary>
        [DispId(0)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(1)]
        object Application { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(1)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(2)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(2)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(3)]
        int OK();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(4)]
        void Cancel();

        [DispId(5)]
        object ResultsSelection { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(5)] set; }

        [DispId(6)]
        object ResultsSelectionOption { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(6)] set; }

        [DispId(7)]
        object ResultsVariables { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(7)] set; }

        [DispId(8)]
        int ResultsOption { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(8)] set; }

        [DispId(9)]
        object ResultsCodes { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(9)] set; }

        [DispId(10)]
        string ResultsSaveFileName { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(10)] set; }

        [DispId(11)]
        object ResultsValues { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(11)] set; }

        [DispId(12)]
        object ResultsOutputFields { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(12)] set; }

        /// <summary>
        /// The getter and setter of each property share one DispId. StartingPoint uses
        /// UnmanagedType.Struct on an object, so it marshals as a VARIANT and can carry any value a
        /// VARIANT can hold.
        /// </summary>
        [DispId(0x60010200)]
        object StartingPoint { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(0x60010200)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(0x60010200)] set; }

        [DispId(0x60010202)]
        string Filter { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(0x60010202)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(0x60010202)] set; }

        [DispId(0x60010204)]
        int LevelDepth { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(0x60010204)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(0x60010204)] set; }

        [DispId(0x60010206)]
        int LimitMaxItem { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(0x60010206)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(0x60010206)] set; }

        [DispId(0x60010208)]
        bool DomainRestricted { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(0x60010208)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(0x60010208)] set; }

        /// <summary>
        /// Crawl returns its result as an IDispatch object. CrawlToDisk takes the bOnlyFilteredFile
        /// flag and a Folder string and returns nothing, so its outcome is seen only through the
        /// COM object or an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x6001020a)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Crawl();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x6001020b)]
        void CrawlToDisk([In] bool bOnlyFilteredFile, [In][MarshalAs(UnmanagedType.BStr)] string Folder);

        /// <summary>
        /// set_ListItems and get_ListItems share DispId 0x6001020c and are marked SpecialName as
        /// one property's accessors. They are written as separate methods because the setter takes
        /// a VARIANT object while the getter returns a string, and a C# property can have only one
        /// type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        [DispId(0x6001020c)]
        void set_ListItems([In][MarshalAs(UnmanagedType.Struct)] object Variables);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        [DispId(0x6001020c)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ListItems();

        /// <summary>
        /// MakeTableFromList returns an IDispatch object. SaveContentFromList below takes the same
        /// flag and Folder pair as CrawlToDisk and likewise returns nothing.
        /// </summary>
        [DispId(0x6001020e)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object MakeTableFromList();

        [DispId(0x6001020f)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SaveContentFromList([In] bool bOnlyFilteredFile, [MarshalAs(UnmanagedType.BStr)][In] string Folder);
    }
}
