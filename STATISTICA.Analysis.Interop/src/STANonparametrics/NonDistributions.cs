/*
 * Binds managed code, through COM interop, to an analysis dialog object that is set up around a
 * NonDistribution choice. Callers set the distribution, one variable, a category count, two limits
 * and two parameters, plus integer output and test switches. They then run it with OK or drop it
 * with Cancel, and read the summary and plot back as dispatch objects. All members are
 * InternalCall, so the runtime's COM wrapper forwards each call to the unmanaged object, and this
 * interface keeps no state of its own.
 */
#pragma warning disable CS1591

namespace STANonparametrics
{
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport binds to the interface id given by this GUID, and the runtime treats the interface
    /// as dual, so declaration order fixes the vtable slots. COM interop lays out no slots for
    /// inherited interface members, which is why the members from dispatch id 0 onward are declared
    /// in full here.
    /// </summary>
    [Guid("C9E2C106-3D45-11D4-9FF4-00C04FA0D540")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [DefaultMember("Name")]
    public interface NonDistributions : StaAnalysisDialog
    {
        /// <summary>
        /// Dispatch id 0 together with DefaultMember("Name") makes Name the value late-bound
        /// callers get when they use the object itself as a value.
        /// </summary>
        [DispId(0)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(1)]
        object Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(2)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        int OK();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void Cancel();
        /// <summary>
        /// Each Results member has only a setter, so values written cannot be read back here;
        /// object arguments go across as VARIANTs.
        /// </summary>
        [DispId(5)]
        object ResultsSelection
        {
            [param: In, MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
            set;
        }

        [DispId(6)]
        object ResultsSelectionOption
        {
            [param: In, MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
            set;
        }

        [DispId(7)]
        object ResultsVariables
        {
            [param: In, MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
            set;
        }

        /// <summary>
        /// ResultsOption carries no MarshalAs and crosses as a plain 32-bit integer, unlike its
        /// VARIANT neighbours.
        /// </summary>
        [DispId(8)]
        int ResultsOption
        {
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
            set;
        }

        [DispId(9)]
        object ResultsCodes
        {
            [param: In, MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
            set;
        }

        [DispId(10)]
        string ResultsSaveFileName
        {
            [param: In, MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
            set;
        }

        [DispId(11)]
        object ResultsValues
        {
            [param: In, MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
            set;
        }

        [DispId(12)]
        object ResultsOutputFields
        {
            [param: In, MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
            set;
        }

        /// <summary>
        /// Distribution crosses as the enum's underlying int; ComAliasName only records the
        /// type-library alias. NonDistribution has members that share a value: scNonNormal and
        /// scNonBinomial are both 0. After setting scNonBinomial the getter returns 0, and ToString
        /// may give either name, so compare by number.
        /// </summary>
        [DispId(1610809344)]
        [ComAliasName("STANonparametrics.NonDistribution")]
        NonDistribution Distribution
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)] [return: ComAliasName("STANonparametrics.NonDistribution")]
            get;
            [param: In]
            [param: ComAliasName("STANonparametrics.NonDistribution")]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
            set;
        }

        /// <summary>
        /// Variable is a get_/set_ pair because its getter returns a BSTR while its setter takes a
        /// VARIANT. A value set as, say, an array is read back as a string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1610809346)] [return: MarshalAs(UnmanagedType.BStr)]
        string get_Variable();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1610809346)]
        void set_Variable([In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// Both accessors of a property share one dispatch id. Ids step by two for each read-write
        /// property and by one for each read-only one, for example Summary 1610809366 and
        /// PlotOfDistribution 1610809367. Late-bound callers find members by these ids, so the ids
        /// must stay as the server defines them.
        /// </summary>
        [DispId(1610809348)]
        int NumberOfCategories
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)]
            set;
        }

        /// <summary>
        /// LowerLimit and UpperLimit are independent doubles. This interface checks neither their
        /// order nor their relation to NumberOfCategories.
        /// </summary>
        [DispId(1610809350)]
        double LowerLimit
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809350)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809350)]
            set;
        }

        [DispId(1610809352)]
        double UpperLimit
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809352)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809352)]
            set;
        }

        [DispId(1610809354)]
        double Parameter1
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809354)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809354)]
            set;
        }

        [DispId(1610809356)]
        double Parameter2
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809356)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809356)]
            set;
        }

        /// <summary>
        /// FHidden hides the three Kolmogorv members from type-library browsers, but they stay
        /// callable. They hold their own dispatch ids, separate from the Kolmogorov members below,
        /// so any link between the two sets lies only in the COM object.
        /// </summary>
        [DispId(1610809358)]
        int KolmogorvNo
        {
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809358)]
            get;
            [param: In]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809358)]
            set;
        }

        [DispId(1610809360)]
        int KolmogorvYesCategorized
        {
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809360)]
            get;
            [param: In]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809360)]
            set;
        }

        [DispId(1610809362)]
        int KolmogorvYesContinuous
        {
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809362)]
            get;
            [param: In]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809362)]
            set;
        }

        /// <summary>
        /// A plain int switch; no named values are declared for it, so what each number selects is
        /// decided by the COM object.
        /// </summary>
        [DispId(1610809364)]
        int CombineBinsForChiSquare
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809364)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809364)]
            set;
        }

        /// <summary>
        /// Summary and PlotOfDistribution are read-only and come back as IDispatch wrapped in
        /// object; cast them or use late binding to reach their members.
        /// </summary>
        [DispId(1610809366)]
        object Summary { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809366)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(1610809367)]
        object PlotOfDistribution { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809367)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// These output switches are ints with both get and set. No enum constrains them, so any
        /// int value passes through to the COM object unchecked.
        /// </summary>
        [DispId(1610809368)]
        int FrequencyDistribution
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809368)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809368)]
            set;
        }

        [DispId(1610809370)]
        int CumulativeDistribution
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809370)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809370)]
            set;
        }

        [DispId(1610809372)]
        int RawFrequencies
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809372)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809372)]
            set;
        }

        [DispId(1610809374)]
        int RelativeFrequencies
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809374)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809374)]
            set;
        }

        /// <summary>
        /// These visible Kolmogorov switches use dispatch ids different from the hidden Kolmogorv
        /// ones. Setting one through this interface does not call the other's id.
        /// </summary>
        [DispId(1610809376)]
        int KolmogorovNo
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809376)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809376)]
            set;
        }

        [DispId(1610809378)]
        int KolmogorovYesCategorized
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809378)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809378)]
            set;
        }

        [DispId(1610809380)]
        int KolmogorovYesContinuous
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809380)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809380)]
            set;
        }
    }
}
