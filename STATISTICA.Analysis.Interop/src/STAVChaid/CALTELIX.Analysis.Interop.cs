/*
 * Declares managed views of three COM dual interfaces so .NET code can drive dialog objects
 * through runtime callable wrappers; no member has a managed body. CHAIDSpecifications and
 * CHAIDStartup both extend StaAnalysisDialog, declare every base member again under the same
 * dispatch ids, and then add their own settings. Calls reach the COM object either through the
 * vtable, in declaration order, or through IDispatch by dispatch id. Member order, ids and
 * marshalling attributes must therefore keep matching the registered type library. Many settings
 * can only be written, not read back.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STAVChaid
{
    /// <summary>
    /// The Guid must equal the interface id the COM object answers to in QueryInterface, or casting
    /// a wrapper to this type throws InvalidCastException. FDual allows both vtable and IDispatch
    /// calls, and DefaultMember makes Name the default member, matching its dispatch id 0.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("C9E2C271-3D45-11D4-9FF4-00C04FA0D540")]
    [DefaultMember("Name")]
    [ComImport]
    public interface CHAIDSpecifications : StaAnalysisDialog
    {
        /// <summary>
        /// Each inherited member is declared again because the runtime does not give a ComImport
        /// interface its base interface's vtable slots; without these copies, every later member
        /// would bind to the wrong vtable entry.
        /// </summary>
        [DispId(0)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// Application and Parent come back as IDispatch pointers typed as plain object, so callers
        /// use late binding or cast to a known interface.
        /// </summary>
        [DispId(1)]
        new object Application { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(2)]
        new object Parent { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// InternalCall members forward straight to the COM object; a failing HRESULT from OK or
        /// Cancel surfaces as a managed exception rather than a return value.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new int OK();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        new void Cancel();

        /// <summary>
        /// Marshalling as Struct passes the object as a VARIANT, so one setter can take a number,
        /// string, array or null, which arrives as an empty VARIANT.
        /// </summary>
        [DispId(5)]
        new object ResultsSelection { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(5)] [param: MarshalAs(UnmanagedType.Struct)] [param: In] set; }

        [DispId(6)]
        new object ResultsSelectionOption { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(6)] [param: MarshalAs(UnmanagedType.Struct)] [param: In] set; }

        [DispId(7)]
        new object ResultsVariables { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(7)] [param: MarshalAs(UnmanagedType.Struct)] [param: In] set; }

        /// <summary>
        /// ResultsOption is passed as a plain 32-bit int, with no VARIANT wrapping.
        /// </summary>
        [DispId(8)]
        new int ResultsOption { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(8)] [param: In] set; }

        [DispId(9)]
        new object ResultsCodes { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(9)] [param: MarshalAs(UnmanagedType.Struct)] [param: In] set; }

        /// <summary>
        /// The runtime allocates a BSTR for the string around the call and frees it afterwards; a
        /// null string arrives as a null BSTR.
        /// </summary>
        [DispId(10)] 
        new string ResultsSaveFileName { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(10)] [param: MarshalAs(UnmanagedType.BStr)] [param: In] set; }

        [DispId(11)]
        new object ResultsValues { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(11)] [param: MarshalAs(UnmanagedType.Struct)] [param: In] set; }

        [DispId(12)]
        new object ResultsOutputFields { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(12)] [param: MarshalAs(UnmanagedType.Struct)] [param: In] set; }

        /// <summary>
        /// From here the dispatch ids are not consecutive; keep each value exactly as declared,
        /// because IDispatch callers look members up by these numbers. AnalysisSyntax is the only
        /// member of this interface's own settings with a getter, and get and set share one id, as
        /// a COM property get/put pair does.
        /// </summary>
        [DispId(1610809344)]
        string AnalysisSyntax { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809344)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809344)] [param: MarshalAs(UnmanagedType.BStr)] [param: In] set; }

        /// <summary>
        /// Variables, ResponseCodes and FactorCodes are VARIANT setters only, so the caller can
        /// choose the list form the server accepts but cannot read the values back here.
        /// </summary>
        [DispId(1610809346)]
        object Variables { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809346)] [param: MarshalAs(UnmanagedType.Struct)] [param: In] set; }

        [DispId(1610809347)]
        object ResponseCodes { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809347)] [param: MarshalAs(UnmanagedType.Struct)] [param: In] set; }

        [DispId(1610809348)]
        object FactorCodes { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809348)] [param: MarshalAs(UnmanagedType.Struct)] [param: In] set; }

        /// <summary>
        /// The int switches below cross as 32-bit values with no range check on the managed side;
        /// what counts as valid is decided by the server.
        /// </summary>
        [DispId(1610809349)]
        int CategoricalResponse { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809349)] [param: In] set; }

        [DispId(1610809350)]
        int EqualMisclassificationCost { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809350)] [param: In] set; }

        [DispId(1610809351)]
        int UseUserDefinedMisclassificationCost { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809351)] [param: In] set; }

        [DispId(1610809352)]
        object UserDefinedMisclassificationCost { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809352)] [param: MarshalAs(UnmanagedType.Struct)] [param: In] set; }

        [DispId(1610809353)]
        int MinimumNToStop { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809353)] [param: In] set; }

        [DispId(1610809354)]
        int MaximumNumberOfNodes { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809354)] [param: In] set; }

        /// <summary>
        /// The two probabilities are passed as doubles, unchanged.
        /// </summary>
        [DispId(1610809355)]
        double ProbabilityForSplitting { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809355)] [param: In] set; }

        [DispId(1610809356)]
        double ProbabilityForMerging { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809356)] [param: In] set; }

        [DispId(1610809357)]
        int UseVFoldCrossValidation { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809357)] [param: In] set; }

        [DispId(1610809358)]
        int SeedForVFoldCrossValidation { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809358)] [param: In] set; }

        [DispId(1610809359)]
        int VValueForVFoldCrossValidation { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809359)] [param: In] set; }

        [DispId(1610809360)]
        int SigmaRestricted { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809360)] [param: In] set; }

        [DispId(1610809361)]
        int SplittingMergedCategories { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809361)] [param: In] set; }

        [DispId(1610809362)]
        int BonferroniAdjustment { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809362)] [param: In] set; }

        /// <summary>
        /// CrossValidation is written as a BSTR, unlike the int settings around it.
        /// </summary>
        [DispId(1610809363)]
        string CrossValidation { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809363)] [param: MarshalAs(UnmanagedType.BStr)] [param: In] set; }

        [DispId(1610809364)]
        int ExhaustiveSearch { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809364)] [param: In] set; }
    }

    /// <summary>
    /// Same layout rule as the interface above: the thirteen inherited members come first, in base
    /// order, and only then the startup settings.
    /// </summary>
    [Guid("C9E2C270-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [DefaultMember("Name")]
    [ComImport]
    public interface CHAIDStartup : StaAnalysisDialog
    {
        [DispId(0)]
        string Name { [DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1)]
        new object Application { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(2)]
        new object Parent { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        new int OK();

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void Cancel();

        [DispId(5)]
        new object ResultsSelection { [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.Struct)] [param: In] set; }

        [DispId(6)]
        new object ResultsSelectionOption { [DispId(6)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.Struct)] [param: In] set; }

        [DispId(7)]
        new object ResultsVariables { [DispId(7)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.Struct)] [param: In] set; }

        [DispId(8)]
        new int ResultsOption { [DispId(8)] [param: In] [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(9)]
        new object ResultsCodes { [DispId(9)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.Struct)] [param: In] set; }

        [DispId(10)]
        new string ResultsSaveFileName { [DispId(10)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] [param: In] set; }

        [DispId(11)]
        new object ResultsValues { [DispId(11)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.Struct)] [param: In] set; }

        [DispId(12)]
        new object ResultsOutputFields { [DispId(12)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.Struct)] [param: In] set; }

        /// <summary>
        /// WeightedMoments and the two Df settings can be both read and written, and each get/put
        /// pair shares one dispatch id.
        /// </summary>
        [DispId(1610809344)]
        int WeightedMoments { [DispId(1610809344)] [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] [DispId(1610809344)] set; }

        [DispId(1610809346)]
        int DfEqualsWMinus1 { [DispId(1610809346)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610809346)] [param: In] [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809348)]
        int DfEqualsNMinus1 { [DispId(1610809348)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610809348)] [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        /// <summary>
        /// ChaidAnalysisItem and ChaidMethodItem are write-only ints.
        /// </summary>
        [DispId(1610809350)]
        int ChaidAnalysisItem { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809350)] [param: In] set; }

        [DispId(1610809351)]
        int ChaidMethodItem { [DispId(1610809351)] [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
    }

    /// <summary>
    /// Its declaration order fixes the vtable positions that both derived interfaces copy.
    /// Inserting, removing or moving a member here needs the same change in both of them, and the
    /// order must still match the COM interface itself.
    /// </summary>
    [Guid("C9E2A04E-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [DefaultMember("Name")]
    [ComImport]
    public interface StaAnalysisDialog
    {
        [DispId(0)]
        string Name { [DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1)]
        object Application { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(2)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        int OK();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void Cancel();

        /// <summary>
        /// Each Results member is set-only, so this interface offers no accessor to read any of
        /// them back.
        /// </summary>
        [DispId(5)]
        object ResultsSelection { [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: MarshalAs(UnmanagedType.Struct)] set; }

        [DispId(6)]
        object ResultsSelectionOption { [DispId(6)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.Struct)] [param: In] set; }

        [DispId(7)]
        object ResultsVariables { [DispId(7)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.Struct)] [param: In] set; }

        [DispId(8)]
        int ResultsOption { [DispId(8)] [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(9)]
        object ResultsCodes { [DispId(9)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.Struct)] [param: In] set; }

        [DispId(10)]
        string ResultsSaveFileName { [DispId(10)] [MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(11)]
        object ResultsValues { [DispId(11)] [param: MarshalAs(UnmanagedType.Struct)] [param: In] [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(12)]
        object ResultsOutputFields { [DispId(12)] [MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: MarshalAs(UnmanagedType.Struct)] set; }
    }
}
