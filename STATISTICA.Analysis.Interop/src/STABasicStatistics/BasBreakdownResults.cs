/*
 * Declares a COM-imported dual interface through which managed code sets the options and inputs of
 * a breakdown results object and fetches the objects it produces. Every member is marked
 * InternalCall with a DispId and has no C# body, so the runtime forwards each call to the
 * underlying COM object and keeps no state on the managed side. The members fall into write-only
 * Results inputs, read-write scalar options, and read-only getters that hand back dispatch objects
 * typed as plain object. Three values whose getter yields a string but whose setter takes a
 * VARIANT are exposed as explicit get_/set_ method pairs.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STABasicStatistics
{
    /// <summary>
    /// ComImport with this Guid makes a cast from a COM object to this interface perform a
    /// QueryInterface for that IID, so a wrong Guid makes the cast throw InvalidCastException. For
    /// an imported interface the declaration order of members fixes which slot each call uses, so
    /// inserting or reordering members below shifts every later call onto the wrong slot.
    /// DefaultMember("Name") makes late-bound default-member access resolve to Name.
    /// </summary>
    [ComImport]
    [Guid("C9E2C003-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [DefaultMember("Name")]
    public interface BasBreakdownResults : StaAnalysisDialog
    {
        /// <summary>
        /// DispId 0 is the value member that IDispatch clients reach when they use the object
        /// without naming a member, which matches the DefaultMember attribute above. The returned
        /// BSTR is converted to a managed string.
        /// </summary>
        [DispId(0)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Application and Parent come back as IDispatch pointers wrapped in object. Their members
        /// can only be reached late-bound, through dynamic or InvokeMember, or by casting to
        /// another imported interface that the object answers to.
        /// </summary>
        [DispId(1)]
        object Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(2)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// Without PreserveSig the int is the method's out-retval rather than the raw HRESULT. A
        /// failing HRESULT is thrown as a COMException instead of being returned, so callers do not
        /// test this value for errors.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        int OK();

        /// <summary>
        /// A failure from the COM side surfaces as a COMException, because the HRESULT is
        /// translated just as it is for OK.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void Cancel();

        /// <summary>
        /// The Results setters are write-only, so a caller cannot read back what was set.
        /// MarshalAs(Struct) on an object parameter sends it as a VARIANT: a string becomes
        /// VT_BSTR, an int VT_I4, a managed array a SAFEARRAY, and null VT_EMPTY.
        /// </summary>
        [DispId(5)]
        object ResultsSelection { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(6)]
        object ResultsSelectionOption { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(7)]
        object ResultsVariables { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        /// <summary>
        /// Unlike its neighbours, ResultsOption takes a bare 32-bit integer rather than a VARIANT,
        /// so only integer values can be passed.
        /// </summary>
        [DispId(8)]
        int ResultsOption { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] [param: In] set; }
        [DispId(9)]
        object ResultsCodes { [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        /// <summary>
        /// The file name is sent as a BSTR, and a null string arrives on the COM side as a null
        /// BSTR rather than an empty one.
        /// </summary>
        [DispId(10)]
        string ResultsSaveFileName { [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(11)]
        object ResultsValues { [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(12)]
        object ResultsOutputFields { [MethodImpl(MethodImplOptions.InternalCall), DispId(12)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }

        /// <summary>
        /// Grouping variables are read as a BSTR but written as a VARIANT, and a C# property cannot
        /// have a getter and a setter of different types, so the value is split into two methods
        /// that share one DispId. Callers invoke get_GroupingVariables and set_GroupingVariables
        /// directly. Whatever is passed in is wrapped in a VARIANT, while what comes back is read
        /// as a string.
        /// </summary>
        [DispId(1610809344)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_GroupingVariables();

        /// <summary>
        /// This setter sits directly after its getter in the member order, and that order must be
        /// kept to match the slot layout.
        /// </summary>
        [DispId(1610809344)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_GroupingVariables([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// Each read goes straight to the COM object, and nothing here caches the result, so a
        /// caller that uses the returned object repeatedly should keep the reference rather than
        /// re-read the property.
        /// </summary>
        [DispId(1610809346)]
        object Summary
        {
            [DispId(1610809346)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610809347)]
        object DetailedTwoWayTables
        {
            [DispId(1610809347)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Integer options cross as plain 32-bit values with no check on this side. Which values
        /// are accepted is decided by the COM object, and a rejection shows up only as a
        /// COMException if it returns a failing HRESULT.
        /// </summary>
        [DispId(1610809348)]
        int DisplayLongVariableNames
        {
            [DispId(1610809348)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809348)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(1610809350)]
        int DisplayLongValueLabels
        {
            [DispId(1610809350)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809350)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(1610809352)]
        object MarginalMeans
        {
            [DispId(1610809352)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610809353)]
        object AnalysisOfVariance
        {
            [DispId(1610809353)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// The post-hoc dependent variables use the same string-getter and VARIANT-setter split as
        /// GroupingVariables, for the same reason.
        /// </summary>
        [DispId(1610809354)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_DependentVariablesForPostHocTests();

        [DispId(1610809354)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_DependentVariablesForPostHocTests([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// The getters from LSDTest through UnequalNHSD each return a dispatch object typed as
        /// object, which needs late binding or a cast before any of its members can be called.
        /// </summary>
        [DispId(1610809356)]
        object LSDTest
        {
            [DispId(1610809356)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610809357)]
        object ScheffeTest
        {
            [DispId(1610809357)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610809358)]
        object NewmanKeulsTest
        {
            [DispId(1610809358)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610809359)]
        object DuncanTest
        {
            [DispId(1610809359)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610809360)]
        object TukeyHSDTest
        {
            [DispId(1610809360)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610809361)]
        object UnequalNHSD
        {
            [DispId(1610809361)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Double options are passed as 8-byte floating-point values without any range validation
        /// here, so an out-of-range value reaches the COM object unchanged.
        /// </summary>
        [DispId(1610809362)]
        double AlphaForCriticalRanges
        {
            [DispId(1610809362)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809362)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(1610809364)]
        double PLevelForHighlighting
        {
            [DispId(1610809364)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809364)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(1610809366)]
        object Levene
        {
            [DispId(1610809366)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610809367)]
        object BrownForsythe
        {
            [DispId(1610809367)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610809368)]
        object WithinGroupCorrelations
        {
            [DispId(1610809368)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610809369)]
        object CorrelationMatrix
        {
            [DispId(1610809369)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// ConfLimitsForMeans is an int setting, while ConfidenceLevel below is a double. Passing a
        /// fractional value meant for one to the other would be truncated or rejected by the C#
        /// type before it ever crossed.
        /// </summary>
        [DispId(1610809370)]
        int ConfLimitsForMeans
        {
            [DispId(1610809370)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809370)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(1610809372)]
        double ConfidenceLevel
        {
            [DispId(1610809372)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809372)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// ValidN through MinimumMaximum are all read-write int options that follow one pattern: a
        /// getter slot followed by a setter slot, in the order declared.
        /// </summary>
        [DispId(1610809374)]
        int ValidN
        {
            [DispId(1610809374)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809374)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(1610809376)]
        int Sums
        {
            [DispId(1610809376)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809376)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(1610809378)]
        int StandardDeviations
        {
            [DispId(1610809378)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809378)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(1610809380)]
        int Variances
        {
            [DispId(1610809380)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809380)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(1610809382)]
        int StandardErrorsOfMeans
        {
            [DispId(1610809382)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809382)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(1610809384)]
        int MediansAndQuartiles
        {
            [DispId(1610809384)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809384)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(1610809386)]
        int UserDefinedPercentiles
        {
            [DispId(1610809386)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809386)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// FirstPercentile and SecondPercentile are set independently, and no check on this side
        /// compares them or orders them.
        /// </summary>
        [DispId(1610809388)]
        double FirstPercentile
        {
            [DispId(1610809388)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809388)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(1610809390)]
        double SecondPercentile
        {
            [DispId(1610809390)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809390)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(1610809392)]
        int MinimumMaximum
        {
            [DispId(1610809392)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809392)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Each categorized plot getter returns an IDispatch object typed as object, in the same
        /// way as the table getters above.
        /// </summary>
        [DispId(1610809394)]
        object CategorizedBoxWhiskerPlot
        {
            [DispId(1610809394)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610809395)]
        object CategorizedHistograms
        {
            [DispId(1610809395)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610809396)]
        object CategorizedNormalProbabilityPlot
        {
            [DispId(1610809396)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610809397)]
        object CategorizedHalfNormalProbabilityPlots
        {
            [DispId(1610809397)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610809398)]
        object CategorizedDetrendedNormalProbabilityPlots
        {
            [DispId(1610809398)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// PlotConfidenceIntervalsForMeans is an int, while ConfidenceIntervalForMeansPlot below is
        /// a double, so the two are not interchangeable despite their similar names.
        /// </summary>
        [DispId(1610809399)]
        int PlotConfidenceIntervalsForMeans
        {
            [DispId(1610809399)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809399)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(1610809401)]
        object CategorizedMeansInteractionPlots
        {
            [DispId(1610809401)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610809402)]
        double ConfidenceIntervalForMeansPlot
        {
            [DispId(1610809402)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809402)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(1610809404)]
        object CategorizedScatterplots
        {
            [DispId(1610809404)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610809405)]
        object PlotOfMeansVsStdDevs
        {
            [DispId(1610809405)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// ReorderFactorsInTable is split into methods for the same reason as GroupingVariables:
        /// its getter returns a BSTR and its setter takes a VARIANT.
        /// </summary>
        [DispId(1610809406)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ReorderFactorsInTable();

        [DispId(1610809406)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_ReorderFactorsInTable([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// ComputeSignificanceLevels and the int options that follow cross as raw integers, with
        /// their meaning defined entirely by the COM object.
        /// </summary>
        [DispId(1610809408)]
        int ComputeSignificanceLevels
        {
            [DispId(1610809408)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809408)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(1610809410)]
        int ComputeCovariances
        {
            [DispId(1610809410)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809410)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// The ShowPairwise settings are independent int properties, and setting one does not touch
        /// the others on this side.
        /// </summary>
        [DispId(1610809412)]
        int ShowPairwiseN
        {
            [DispId(1610809412)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809412)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(1610809414)]
        int ShowPairwiseMeans
        {
            [DispId(1610809414)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809414)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(1610809416)]
        int ShowPairwiseStandardDeviations
        {
            [DispId(1610809416)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809416)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(1610809418)]
        int PerformWelchsFTest
        {
            [DispId(1610809418)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809418)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(1610809420)]
        int PercentValidN
        {
            [DispId(1610809420)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809420)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// PercentSums is the final slot declared. A member appended after it leaves the earlier
        /// slots unchanged, but it only works if the COM object's interface has a matching entry in
        /// that position.
        /// </summary>
        [DispId(1610809422)]
        int PercentSums
        {
            [DispId(1610809422)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809422)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
    }
}
