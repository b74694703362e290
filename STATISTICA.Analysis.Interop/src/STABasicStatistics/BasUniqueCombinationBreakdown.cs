/*
 * Declares the managed view of a COM dual interface for one analysis dialog, so .NET code can
 * drive it either through the vtable or through IDispatch using the DispIds given here. Callers
 * set option properties, which are mostly int values plus some double levels and percentiles. They
 * assign the Results* inputs, which can only be written, and call OK or Cancel. The interface
 * holds no state of its own; every value lives in the COM object behind it. Read-only members
 * return IDispatch objects, doubles and out parameters.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STABasicStatistics
{
    /// <summary>
    /// ComImport with this Guid makes the runtime bind to the existing COM interface with that IID
    /// rather than define a new one. FDual plus FDispatchable mark it callable both through its
    /// vtable and through IDispatch. The runtime assigns vtable slots in declaration order, so
    /// members must not be reordered, inserted or removed unless the native type library changes to
    /// match.
    /// </summary>
    [ComImport]
    [Guid("C9E2C00E-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface BasUniqueCombinationBreakdown : StaAnalysisDialog
    {
        /// <summary>
        /// DispId 0 is the default member, so a late-bound caller that evaluates the object itself,
        /// without naming a member, gets this BStr name.
        /// </summary>
        [DispId(0)]
        string Name
        {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Marshaled as IDispatch and surfaced as object, so callers either bind to it late or cast
        /// it to a matching COM interface.
        /// </summary>
        [DispId(1)]
        object Application
        {
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(2)]
        object Parent
        {
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// No member carries PreserveSig, so the runtime turns a failing HRESULT into a
        /// COMException. The int returned here is therefore the method's retval, not a status code.
        /// </summary>
        [DispId(3)]
        int OK();

        [DispId(4)]
        void Cancel();

        /// <summary>
        /// Each Results* member has only a setter and cannot be read back through this interface.
        /// UnmanagedType.Struct marshals the object as a VARIANT, so a string, a number, an array
        /// or null (sent as VT_EMPTY) can be passed.
        /// </summary>
        [DispId(5)]
        object ResultsSelection
        {
            [DispId(5)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(6)]
        object ResultsSelectionOption
        {
            [DispId(6)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(7)]
        object ResultsVariables
        {
            [DispId(7)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Unlike the Results* setters around it, this one takes a plain int, so no VARIANT is
        /// built for it.
        /// </summary>
        [DispId(8)]
        int ResultsOption
        {
            [DispId(8)]
            [param: In]
            set;
        }

        [DispId(9)]
        object ResultsCodes
        {
            [DispId(9)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// The file name is sent as a BStr, and a null string is marshaled as a null BSTR.
        /// </summary>
        [DispId(10)]
        string ResultsSaveFileName
        {
            [DispId(10)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(11)]
        object ResultsValues
        {
            [DispId(11)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(12)]
        object ResultsOutputFields
        {
            [DispId(12)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Variables is split into explicit get_ and set_ methods because the getter returns a BStr
        /// while the setter accepts a VARIANT, and a C# property can have only one type. Both
        /// methods carry the same DispId, which is how IDispatch treats them as the get and put of
        /// one property.
        /// </summary>
        [DispId(1610809344)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Variables();

        /// <summary>
        /// Taking an object lets callers hand over any VARIANT-compatible value. Reading it back
        /// through get_Variables yields a string or null.
        /// </summary>
        [DispId(1610809344)]
        void set_Variables([In] [MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// From here on, the DispIds step by two after each read/write property and by one after a
        /// get-only property or method. For example, Summary at 1610809388 is followed by Range at
        /// 1610809389. Late-bound callers resolve members by these numbers, so they must stay as
        /// declared.
        /// </summary>
        [DispId(1610809346)]
        int ValidN
        {
            [DispId(1610809346)]
            get;
            // The setter repeats the getter's DispId so that IDispatch sees both accessors as one
            // property. [param: In] marks the value as input only.
            [param: In]
            [DispId(1610809346)]
            set;
        }

        [DispId(1610809348)]
        int PercentOfValidObservation
        {
            [DispId(1610809348)]
            get;
            [param: In]
            [DispId(1610809348)]
            set;
        }

        [DispId(1610809350)]
        int Sums
        {
            [DispId(1610809350)]
            get;
            [param: In]
            [DispId(1610809350)]
            set;
        }

        [DispId(1610809352)]
        int MinimumMaximum
        {
            [DispId(1610809352)]
            get;
            [param: In]
            [DispId(1610809352)]
            set;
        }

        [DispId(1610809354)]
        int StandardDeviations
        {
            [DispId(1610809354)]
            get;
            [param: In]
            [DispId(1610809354)]
            set;
        }

        [DispId(1610809356)]
        int CoefficientofVariation
        {
            [DispId(1610809356)]
            get;
            [param: In]
            [DispId(1610809356)]
            set;
        }

        [DispId(1610809358)]
        int Variances
        {
            [DispId(1610809358)]
            get;
            [param: In]
            [DispId(1610809358)]
            set;
        }

        [DispId(1610809360)]
        int StandardErrorsOfMeans
        {
            [DispId(1610809360)]
            get;
            [param: In]
            [DispId(1610809360)]
            set;
        }

        [DispId(1610809362)]
        int ConfLimitsForMeans
        {
            [DispId(1610809362)]
            get;
            [param: In]
            [DispId(1610809362)]
            set;
        }

        /// <summary>
        /// ConfidenceLevel is a double, unlike the int options around it. The interface does no
        /// range check, so a value the COM object rejects shows up only as an exception from its
        /// failing HRESULT.
        /// </summary>
        [DispId(1610809364)]
        double ConfidenceLevel
        {
            [DispId(1610809364)]
            get;
            [param: In]
            [DispId(1610809364)]
            set;
        }

        [DispId(1610809366)]
        int ConfLimitsForSD
        {
            [DispId(1610809366)]
            get;
            [param: In]
            [DispId(1610809366)]
            set;
        }

        [DispId(1610809368)]
        double ConfidenceLevelSD
        {
            [DispId(1610809368)]
            get;
            [param: In]
            [DispId(1610809368)]
            set;
        }

        [DispId(1610809370)]
        int TrimmedMean
        {
            [DispId(1610809370)]
            get;
            [param: In]
            [DispId(1610809370)]
            set;
        }

        /// <summary>
        /// Trim percentages are doubles passed straight to the COM object, with no validation on
        /// the managed side.
        /// </summary>
        [DispId(1610809372)]
        double TrimPercentCasesForTrimmedMean
        {
            [DispId(1610809372)]
            get;
            [param: In]
            [DispId(1610809372)]
            set;
        }

        [DispId(1610809374)]
        int WinsorizedMean
        {
            [DispId(1610809374)]
            get;
            [param: In]
            [DispId(1610809374)]
            set;
        }

        [DispId(1610809376)]
        double TrimPercentCasesForWinsorizedMean
        {
            [DispId(1610809376)]
            get;
            [param: In]
            [DispId(1610809376)]
            set;
        }

        [DispId(1610809378)]
        int GrubbsTest
        {
            [DispId(1610809378)]
            get;
            [param: In]
            [DispId(1610809378)]
            set;
        }

        [DispId(1610809380)]
        int MediansAndQuartiles
        {
            [DispId(1610809380)]
            get;
            [param: In]
            [DispId(1610809380)]
            set;
        }

        [DispId(1610809382)]
        int UserDefinedPercentiles
        {
            [DispId(1610809382)]
            get;
            [param: In]
            [DispId(1610809382)]
            set;
        }

        [DispId(1610809384)]
        double FirstPercentile
        {
            [DispId(1610809384)]
            get;
            [param: In]
            [DispId(1610809384)]
            set;
        }

        [DispId(1610809386)]
        double SecondPercentile
        {
            [DispId(1610809386)]
            get;
            [param: In]
            [DispId(1610809386)]
            set;
        }

        /// <summary>
        /// Get-only and returned as IDispatch, so its DispId is followed directly by Range's.
        /// </summary>
        [DispId(1610809388)]
        object Summary
        {
            [DispId(1610809388)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610809389)]
        int Range
        {
            [DispId(1610809389)]
            get;
            [param: In]
            [DispId(1610809389)]
            set;
        }

        [DispId(1610809391)]
        int GeometricMean
        {
            [DispId(1610809391)]
            get;
            [param: In]
            [DispId(1610809391)]
            set;
        }

        [DispId(1610809393)]
        int HarmonicMean
        {
            [DispId(1610809393)]
            get;
            [param: In]
            [DispId(1610809393)]
            set;
        }

        [DispId(1610809395)]
        int Mode
        {
            [DispId(1610809395)]
            get;
            [param: In]
            [DispId(1610809395)]
            set;
        }

        [DispId(1610809397)]
        int Skewness
        {
            [DispId(1610809397)]
            get;
            [param: In]
            [DispId(1610809397)]
            set;
        }

        [DispId(1610809399)]
        int StandardErrorOfSkewness
        {
            [DispId(1610809399)]
            get;
            [param: In]
            [DispId(1610809399)]
            set;
        }

        [DispId(1610809401)]
        int Kurtosis
        {
            [DispId(1610809401)]
            get;
            [param: In]
            [DispId(1610809401)]
            set;
        }

        [DispId(1610809403)]
        int StandardErrorOfKurtosis
        {
            [DispId(1610809403)]
            get;
            [param: In]
            [DispId(1610809403)]
            set;
        }

        [DispId(1610809405)]
        int WeightedMoments
        {
            [DispId(1610809405)]
            get;
            [param: In]
            [DispId(1610809405)]
            set;
        }

        [DispId(1610809407)]
        int DfEqualsWMinus1
        {
            [DispId(1610809407)]
            get;
            [param: In]
            [DispId(1610809407)]
            set;
        }

        [DispId(1610809409)]
        int DfEqualsNMinus1
        {
            [DispId(1610809409)]
            get;
            [param: In]
            [DispId(1610809409)]
            set;
        }

        [DispId(1610809411)]
        int PercentValidN
        {
            [DispId(1610809411)]
            get;
            [param: In]
            [DispId(1610809411)]
            set;
        }

        [DispId(1610809413)]
        int PercentSums
        {
            [DispId(1610809413)]
            get;
            [param: In]
            [DispId(1610809413)]
            set;
        }

        [DispId(1610809415)]
        int Sorted
        {
            [DispId(1610809415)]
            get;
            [param: In]
            [DispId(1610809415)]
            set;
        }

        [DispId(1610809417)]
        int IncludeMD
        {
            [DispId(1610809417)]
            get;
            [param: In]
            [DispId(1610809417)]
            set;
        }

        /// <summary>
        /// The members from here through StatGetterInfo, plus AddMultiValueGroup and
        /// AddRecodingFunction, are marked FHidden. This hides them from type-library browsers but
        /// does not stop calls to them. On properties the flag sits on the getter.
        /// </summary>
        [DispId(1610809419)]
        object IntermediateData
        {
            [DispId(1610809419)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// The pattern string is sent as a BStr and nothing comes back; any failure arrives as an
        /// exception.
        /// </summary>
        [DispId(1610809420)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void AddAggregateString([In] [MarshalAs(UnmanagedType.BStr)] string AgPattern);

        [DispId(1610809421)]
        int ResultsCount
        {
            [DispId(1610809421)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
        }

        /// <summary>
        /// IndexerName makes this indexer surface as CatValue. In C# it is read as obj[chip,
        /// varno], while IDispatch sees a CatValue property taking two int arguments. It has no
        /// setter.
        /// </summary>
        [DispId(1610809422)]
        [IndexerName("CatValue")]
        double this[[In] int chip, [In] int varno]
        {
            [DispId(1610809422)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
        }

        /// <summary>
        /// Declared as a method rather than an indexer because it takes optional arguments. The two
        /// trailing objects carry [Optional] with no default, so a caller that omits them passes
        /// Type.Missing, which marshals as a missing VARIANT.
        /// </summary>
        [DispId(1610809423)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        double get_StatValue([In] int chip, [In] int varno, [In] int getterIndex, [In][Optional][MarshalAs(UnmanagedType.Struct)] object statParam, [In][Optional][MarshalAs(UnmanagedType.Struct)] object aggregationPattern);

        [DispId(1610809424)]
        int StatGetterCount
        {
            [DispId(1610809424)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
        }

        /// <summary>
        /// Five results come back through out parameters: a BasicStatisticsIdentifier, an int and
        /// three strings marshaled from BSTRs. The range of i that is accepted is decided by the
        /// COM object, not checked here.
        /// </summary>
        [DispId(1610809425)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void StatGetterInfo([In] int i, out BasicStatisticsIdentifier statID, out int pDecimals, [MarshalAs(UnmanagedType.BStr)] out string pDesc, [MarshalAs(UnmanagedType.BStr)] out string pFlagName, [MarshalAs(UnmanagedType.BStr)] out string pParamName);

        /// <summary>
        /// The value list goes over as a BStr, and the two optional VARIANTs may be omitted as with
        /// get_StatValue. The returned int comes from the COM object.
        /// </summary>
        [DispId(1610809426)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int AddMultiValueGroup([In] [MarshalAs(UnmanagedType.BStr)] string pVlist, [In][Optional][MarshalAs(UnmanagedType.Struct)] object DichotomyLevel, [In][Optional][MarshalAs(UnmanagedType.Struct)] object UniqueResponses);

        [DispId(1610809427)]
        int Mean
        {
            [DispId(1610809427)]
            get;
            [param: In]
            [DispId(1610809427)]
            set;
        }

        [DispId(1610809429)]
        int ShowTotal
        {
            [DispId(1610809429)]
            get;
            [param: In]
            [DispId(1610809429)]
            set;
        }

        /// <summary>
        /// The filter is passed as a VARIANT, so the forms it may take are set by the COM object;
        /// varno is a plain int.
        /// </summary>
        [DispId(1610809431)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int AddRecodingFunction([In] int varno, [In][MarshalAs(UnmanagedType.Struct)] object vFilterFunc);

        [DispId(1610809432)]
        int TwoBoundaries
        {
            [DispId(1610809432)]
            get;
            [param: In]
            [DispId(1610809432)]
            set;
        }

        [DispId(1610809434)]
        int ListOfBoundaries
        {
            [DispId(1610809434)]
            get;
            [param: In]
            [DispId(1610809434)]
            set;
        }

        /// <summary>
        /// Boundaries uses the same split as Variables: a BStr getter and a VARIANT setter sharing
        /// one DispId.
        /// </summary>
        [DispId(1610809436)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Boundaries();

        [DispId(1610809436)]
        void set_Boundaries([In] [MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// Intervals and IntervalValue close the interface as ordinary int read/write properties.
        /// Adding members after them appends vtable slots, while inserting members anywhere earlier
        /// shifts every later slot.
        /// </summary>
        [DispId(1610809438)]
        int Intervals
        {
            [DispId(1610809438)]
            get;
            [param: In]
            [DispId(1610809438)]
            set;
        }

        [DispId(1610809440)]
        int IntervalValue
        {
            [DispId(1610809440)]
            get;
            [param: In]
            [DispId(1610809440)]
            set;
        }
    }
}
