/*
 * Declares the managed signature of a native COM dual interface with grouping and dependent
 * variable lists, int switches for individual statistics, confidence and percentile values,
 * write-only result settings, and OK and Cancel methods. There is no managed implementation:
 * ComImport and InternalCall make the runtime's COM interop forward each call to the native
 * object. No call order is enforced here, so a caller sets properties and then invokes OK or
 * Cancel on the same object. Values cross the boundary as BSTR strings, VARIANTs for object
 * parameters, IDispatch pointers, and plain ints and doubles.
 */
namespace STABasicStatistics
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// For a ComImport interface the runtime builds the vtable from the members declared here, in
    /// declaration order, and not from the inherited interface. Members must therefore not be
    /// reordered, inserted or removed unless the native type library matches. FDual allows calls
    /// through both the vtable and IDispatch, and DefaultMember makes Name the default member for
    /// late-bound callers.
    /// </summary>
    [DefaultMember("Name"), ComImport, Guid("C9E2C00B-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface BasBreakdownTableLists : StaAnalysisDialog
    {
        /// <summary>
        /// DispId 0 is the standard dispatch value id, so late-bound access to the object's value
        /// yields Name, and the BSTR arrives as a managed string.
        /// </summary>
        [DispId(0)] string Name { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Returned as a raw IDispatch typed as object, so callers must cast it to a known interop
        /// type or use late binding.
        /// </summary>
        [DispId(1)] object Application { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(2)] object Parent { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// OK returns an int from the native side that this signature does not interpret.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        int OK();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void Cancel();
        /// <summary>
        /// The Results members are set-only, so nothing set here can be read back. Object
        /// parameters are marshaled as VARIANT: the marshaller wraps whatever managed value is
        /// passed, and the native object decides whether to accept it.
        /// </summary>
        [DispId(5)] object ResultsSelection { [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(6)] object ResultsSelectionOption { [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(7)] object ResultsVariables { [DispId(7), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        /// <summary>
        /// Unlike its VARIANT-typed neighbours, this setter takes a plain int, and
        /// ResultsSaveFileName takes only a BSTR string.
        /// </summary>
        [DispId(8)] int ResultsOption { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] [param: In] set; }
        [DispId(9)] object ResultsCodes { [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(10)] string ResultsSaveFileName { [DispId(10), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(11)] object ResultsValues { [DispId(11), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(12)] object ResultsOutputFields { [MethodImpl(MethodImplOptions.InternalCall), DispId(12)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        /// <summary>
        /// Each read/write property gives its get and set the same DispId, because IDispatch tells
        /// a read from a write by invoke flags rather than by id.
        /// </summary>
        [DispId(0x60030000)] int Analysis { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)] [param: In] set; }
        /// <summary>
        /// Written as explicit accessor methods because the getter returns a string while the
        /// setter takes a VARIANT object, a pairing a C# property cannot express. SpecialName and
        /// the shared DispId keep the two methods acting as one COM property.
        /// </summary>
        [DispId(0x60030002), MethodImpl(MethodImplOptions.InternalCall), SpecialName] [return: MarshalAs(UnmanagedType.BStr)]
        string get_GroupingVariables();
        /// <summary>
        /// Accepts any managed value wrapped in a VARIANT, while get_GroupingVariables returns a
        /// string, so a value may not read back in the form it was set. DependentVariables below
        /// behaves the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002), SpecialName]
        void set_GroupingVariables([In, MarshalAs(UnmanagedType.Struct)] object pVal);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030004), SpecialName] [return: MarshalAs(UnmanagedType.BStr)]
        string get_DependentVariables();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030004), SpecialName]
        void set_DependentVariables([In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// The statistic switches are typed int rather than bool, so this declaration does not
        /// limit the values the native side receives.
        /// </summary>
        [DispId(0x60030006)] int WeightedMoments { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)] [param: In] set; }
        [DispId(0x60030008)] int DfEqualsWMinus1 { [DispId(0x60030008), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60030008), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(0x6003000a)] int DfEqualsNMinus1 { [DispId(0x6003000a), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x6003000a), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(0x6003000c)] int CasewiseDeletionOfMD { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000c)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000c)] [param: In] set; }
        [DispId(0x6003000e)] int PairwiseDeletionOfMD { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000e)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000e)] [param: In] set; }
        [DispId(0x60030010)] int SummaryTableOfMeans { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030010)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030010)] [param: In] set; }
        [DispId(0x60030012)] int DetailedTwoWayTables { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030012)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030012)] [param: In] set; }
        [DispId(0x60030014)] int WithinGroupCorrelations { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030014)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030014)] [param: In] set; }
        [DispId(0x60030016)] int AnalysisOfVariance { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030016)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030016)] [param: In] set; }
        [DispId(0x60030018)] int LeveneTest { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030018)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030018)] [param: In] set; }
        [DispId(0x6003001a)] int BrownForsythe { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001a)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001a)] [param: In] set; }
        [DispId(0x6003001c)] int ValidN { [DispId(0x6003001c), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x6003001c), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(0x6003001e)] int Sums { [DispId(0x6003001e), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001e)] [param: In] set; }
        [DispId(0x60030020)] int StandardDeviations { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030020)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030020)] [param: In] set; }
        [DispId(0x60030022)] int Variances { [DispId(0x60030022), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030022)] [param: In] set; }
        [DispId(0x60030024)] int MinimumMaximum { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030024)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030024)] [param: In] set; }
        [DispId(0x60030026)] int MediansAndQuartiles { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030026)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030026)] [param: In] set; }
        [DispId(0x60030028)] int StandardErrorsOfMeans { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030028)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030028)] [param: In] set; }
        /// <summary>
        /// Double-valued, unlike the int switches around it, and this declaration enforces no range
        /// on it.
        /// </summary>
        [DispId(0x6003002a)] double ConfidenceLevel { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003002a)] get; [DispId(0x6003002a), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(0x6003002c)] int ConfLimitsForMeans { [DispId(0x6003002c), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003002c)] [param: In] set; }
        [DispId(0x6003002e)] int UserDefinedPercentiles { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003002e)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003002e)] [param: In] set; }
        /// <summary>
        /// FirstPercentile and SecondPercentile are doubles kept apart from the
        /// UserDefinedPercentiles int, and this interface does not tie them together.
        /// </summary>
        [DispId(0x60030030)] double FirstPercentile { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030030)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030030)] [param: In] set; }
        [DispId(0x60030032)] double SecondPercentile { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030032)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030032)] [param: In] set; }
        /// <summary>
        /// Summary is read-only and comes back as a raw IDispatch object for late-bound use.
        /// </summary>
        [DispId(0x60030034)] object Summary { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030034)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// These last two switches follow the same pattern as those above: an int getter and setter
        /// sharing one DispId per property.
        /// </summary>
        [DispId(0x60030035)] int PercentValidN { [DispId(0x60030035), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030035)] [param: In] set; }
        [DispId(0x60030037)] int PercentSums { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030037)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030037)] [param: In] set; }
    }
}
