// Enterprise client interop (TalreRix, SPCLib) members that ProductTraceabilityLib (process data
// explorer, batch genealogy XML) calls. DispIds and enum values are not confirmed. The parts marked partial add
// members to interfaces and classes declared in the other files of this assembly.
namespace TalreRix
{
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;

    public partial interface ObjectManager
    {
        [DispId(1610743900), MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName] object get_Param([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [DispId(1610743902), MethodImpl(MethodImplOptions.InternalCall)]
        void Disconnect();
    }

    public partial class ObjectManagerClass
    {
        [DispId(1610743900), MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName] public virtual extern object get_Param([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [DispId(1610743902), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Disconnect();
    }

    public partial interface SPCFolder
    {
        [DispId(1610744100)]
        int ID { [DispId(1610744100), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744102)]
        SPCFolder Parent { [DispId(1610744102), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744104), MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName] string get_PathEx([In] bool AllPaths, [In] bool IncludeRoot);
    }

    /// <summary>
    /// The kind of a standard profile; annotations of a batch item are read only from sample
    /// profiles.
    /// </summary>
    public enum StandardProfileType
    {
        swcStandardProfileType_Sample = 0,
    }

    public partial interface StandardProfile
    {
        [DispId(1610744200)]
        StandardProfileType Type { [DispId(1610744200), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// What AccessControlList.CheckAccess returns for the current user; oafDeny is no access.
    /// </summary>
    public enum ObjectAccessFlags
    {
        oafDeny = 0,
    }

    public partial interface SystemOptions
    {
        [DispId(1610744300)]
        MiscGlobalOptions Misc { [DispId(1610744300), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744302)]
        AuditLog AuditLog { [DispId(1610744302), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    public partial interface DataEntry
    {
        /// <summary>
        /// The data of one sample, by its ID.
        /// </summary>
        [DispId(1610744400), IndexerName("SampleData")]
        SampleData this[[In] int SampleID] { [DispId(1610744400), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    public partial interface SampleData
    {
        [DispId(1610744500)]
        Sample Parent { [DispId(1610744500), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    public partial interface SamplePieces : IEnumerable
    {
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
        new IEnumerator GetEnumerator();
    }

    public partial interface SVBProfileColumn
    {
        [DispId(1610744700)]
        string Name { [DispId(1610744700), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    public partial interface SamplePiece
    {
        [DispId(1610744600)]
        int PieceNo { [DispId(1610744600), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}

namespace SPCLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    public partial interface ICssSPC
    {
        [DispId(1610743900), MethodImpl(MethodImplOptions.InternalCall)]
        int SPCGetPermissions();
        [DispId(1610743902), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)] object SPCGetINIOptionData([In, MarshalAs(UnmanagedType.BStr)] string Section, [In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.BStr)] string Name);
    }

    public partial class CssSPCClass
    {
        [DispId(1610743900), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int SPCGetPermissions();
        [DispId(1610743902), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)] public virtual extern object SPCGetINIOptionData([In, MarshalAs(UnmanagedType.BStr)] string Section, [In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.BStr)] string Name);
    }
}
