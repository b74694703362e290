/*
 * Declares the managed binding to a COM dual interface whose members configure an analysis object:
 * integer and double option properties, write-only result settings that take VARIANT values,
 * read-only sub-objects returned as IDispatch, and the commands OK and Cancel. No member has a
 * managed body. Each is marked InternalCall, so the runtime forwards the call to the wrapped COM
 * object, either through its vtable or through IDispatch using the member's DispId. All state
 * lives in that COM object, not in .NET. The interface is imported rather than defined here, so
 * the Guid, the member order and every DispId must match the server's type library.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STABasicStatistics
{
    /// <summary>
    /// ComImport makes the runtime treat this type as defined by a COM server. Casting a COM object
    /// to it calls QueryInterface with this Guid, and an object that does not answer to it throws
    /// InvalidCastException. FDual with FDispatchable means each member can be reached early-bound
    /// by vtable slot or late-bound by DispId. An imported interface takes its slots only from its
    /// own declarations, not from interfaces it extends, so any inherited member called through
    /// this type must be declared here again, at the position the type library gives it.
    /// </summary>
    [ComImport]
    [Guid("C9E2C001-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [DefaultMember("Name")]
    public interface BasDescriptiveStatistics : StaAnalysisDialog
    {
        /// <summary>
        /// COM reserves DispId 0 for an object's value, and DefaultMember above points at this same
        /// property. Late-bound languages that read the object itself as a value therefore receive
        /// this string. The marshaller turns the returned BSTR into a managed string and frees the
        /// native copy.
        /// </summary>
        [DispId(0)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0)][return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// IDispatch results arrive as a runtime callable wrapper typed as object. Callers use
        /// dynamic or cast it to a known interop interface. The wrapper holds a COM reference until
        /// it is collected or passed to Marshal.ReleaseComObject.
        /// </summary>
        [DispId(1)]
        object Application { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)][return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(2)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2)][return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// Without PreserveSig, the runtime treats the native return as an HRESULT and throws a
        /// failure code as a COMException. The int seen here is therefore the method's retval, not
        /// a status code. The server sets its meaning; this interface does not define it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        int OK();
        /// <summary>
        /// Returns nothing beyond the HRESULT, so the only sign of failure that reaches .NET is the
        /// COMException the runtime throws for a failure code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void Cancel();
        /// <summary>
        /// This and the other Results members have only a setter, so a value written cannot be read
        /// back through this interface. MarshalAs Struct sends the object as a VARIANT whose type
        /// follows the managed value. For example, an int goes as VT_I4, a string as VT_BSTR, an
        /// array as a SAFEARRAY and null as VT_EMPTY.
        /// </summary>
        [DispId(5)]
        object ResultsSelection { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(5)] [param: In] [param: MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(6)]
        object ResultsSelectionOption { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(6)] [param: In] [param: MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(7)]
        object ResultsVariables { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(7)] [param: In] [param: MarshalAs(UnmanagedType.Struct)] set; }
        /// <summary>
        /// Typed as int rather than object, so the value goes by value as a 32-bit integer with no
        /// VARIANT wrapping. The interface sets no range for it.
        /// </summary>
        [DispId(8)]
        int ResultsOption { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(8)] [param: In] set; }
        [DispId(9)]
        object ResultsCodes { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(9)] [param: In] [param: MarshalAs(UnmanagedType.Struct)] set; }
        /// <summary>
        /// Sent as a BSTR that the marshaller allocates for the call and frees afterwards. A null
        /// managed string arrives as a null BSTR, and no path check happens on the managed side.
        /// </summary>
        [DispId(10)]
        string ResultsSaveFileName { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(10)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(11)]
        object ResultsValues { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(11)] [param: In] [param: MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(12)]
        object ResultsOutputFields { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(12)] [param: In] [param: MarshalAs(UnmanagedType.Struct)] set; }
        /// <summary>
        /// Variables is declared as two SpecialName accessor methods instead of a property because
        /// its getter returns a BSTR while its setter takes a VARIANT, and a C# property can have
        /// only one type. Both accessors share DispId 1610809344, as a COM propget/propput pair
        /// does, so late-bound callers still see one property. C# callers must invoke
        /// get_Variables() and set_Variables(value) by name, since no Variables property exists on
        /// this type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610809344)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Variables();
        /// <summary>
        /// Accepts any value that marshals to a VARIANT, yet the getter hands back only a string. A
        /// value set as an array is therefore not returned in that form, and the string's format is
        /// the server's choice.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610809344)]
        void set_Variables([In][MarshalAs(UnmanagedType.Struct)] object Variables);
        /// <summary>
        /// Each read-write property uses one DispId for both accessors. The ids rise by two after
        /// such a pair and by one after a get-only member, as from 1610809344 for Variables to
        /// 1610809346 here. A new member must take the id the type library assigns, because
        /// late-bound callers and the server look members up by that number.
        /// </summary>
        [DispId(1610809346)]
        int WeightedMoments { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809346)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809346)][param: In] set; }
        [DispId(1610809348)]
        int DfEqualsWMinus1 { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809348)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809348)][param: In] set; }
        [DispId(1610809350)]
        int DfEqualsNMinus1 { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809350)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809350)][param: In] set; }
        /// <summary>
        /// Get-only, so the sub-object cannot be replaced from .NET. Each read returns a wrapper
        /// over whatever object the server hands out.
        /// </summary>
        [DispId(1610809352)]
        object Summary { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809352)][return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// This and PairwiseDeletionOfMD are independent int properties with separate DispIds.
        /// Nothing in this interface ties them together, so writing one here does not write the
        /// other.
        /// </summary>
        [DispId(1610809353)]
        int CasewiseDeletionOfMD { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809353)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809353)][param: In] set; }
        [DispId(1610809355)]
        int PairwiseDeletionOfMD { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809355)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809355)][param: In] set; }
        [DispId(1610809357)]
        int DisplayLongVariableNames { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809357)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809357)][param: In] set; }
        [DispId(1610809359)]
        int ExtendedPrecisionCalculations { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809359)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809359)][param: In] set; }
        [DispId(1610809361)]
        int PlotMedianQuartileRange { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809361)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809361)][param: In] set; }
        [DispId(1610809363)]
        int PlotMeanSEAndSD { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809363)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809363)][param: In] set; }
        [DispId(1610809365)]
        int PlotMeanSD196TimesSD { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809365)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809365)][param: In] set; }
        [DispId(1610809367)]
        int PlotMeanSE196TimesSE { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809367)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809367)][param: In] set; }
        /// <summary>
        /// Declaration order is vtable order for an imported dual interface. Inserting, removing or
        /// reordering any member, including these get-only sub-objects, moves every later slot, and
        /// early-bound calls would land on the wrong native method. Late-bound calls by DispId do
        /// not depend on that order.
        /// </summary>
        [DispId(1610809369)]
        object FrequencyTables { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809369)][return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(1610809370)]
        object Histograms { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809370)][return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(1610809371)]
        int NormalExpectedFrequencies { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809371)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809371)][param: In] set; }
        [DispId(1610809373)]
        int KSAndLillieforsTestForNormality { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809373)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809373)][param: In] set; }
        [DispId(1610809375)]
        int ShapiroWilkWTest { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809375)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809375)][param: In] set; }
        [DispId(1610809377)]
        int UseNumberOfIntervals { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809377)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809377)][param: In] set; }
        [DispId(1610809379)]
        int UseIntegerIntervalsCategories { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809379)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809379)][param: In] set; }
        [DispId(1610809381)]
        int NumberOfIntervals { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809381)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809381)][param: In] set; }
        [DispId(1610809383)]
        object BoxWhiskerPlot { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809383)][return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(1610809384)]
        object NormalProbabilityPlots { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809384)][return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(1610809385)]
        object HalfNormalProbabilityPlots { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809385)][return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(1610809386)]
        object DetrendedNormalProbabilityPlots { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809386)][return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(1610809387)]
        object Scatterplot2D { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809387)][return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(1610809388)]
        object Scatterplot2DWithNames { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809388)][return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(1610809389)]
        object ScatterplotMatrix { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809389)][return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(1610809390)]
        object Scatterplot3D { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809390)][return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(1610809391)]
        object Scatterplot3DWithNames { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809391)][return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(1610809392)]
        object Surface { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809392)][return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(1610809393)]
        object CategorizedBoxWhiskerPlots { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809393)][return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(1610809394)]
        object CategorizedMeansInteractionPlots { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809394)][return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// Unlike the int options around it, this is a double passed by value as a COM double. The
        /// interface places no bounds on it.
        /// </summary>
        [DispId(1610809395)]
        double ConfidenceIntervalForMeansPlot { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809395)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809395)][param: In] set; }
        [DispId(1610809397)]
        object SummaryGraphs { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809397)][return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(1610809398)]
        object CategorizedHistograms { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809398)][return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(1610809399)]
        object CategorizedNormalProbabilityPlot { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809399)][return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(1610809400)]
        object CategorizedHalfNormalProbabilityPlots { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809400)][return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(1610809401)]
        object CategorizedDetrendedNormalProbabilityPlots { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809401)][return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(1610809402)]
        object CategorizedScatterplot { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809402)][return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(1610809403)]
        object BivariateDistributionHistogram { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809403)][return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// From here to CompressedStemAndLeaf, most options are int properties. The interface gives
        /// no mapping of their values, so what a particular number means is up to the server.
        /// </summary>
        [DispId(1610809404)]
        int ValidN { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809404)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809404)][param: In] set; }
        [DispId(1610809406)]
        int PercentOfValidObservation { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809406)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809406)][param: In] set; }
        [DispId(1610809408)]
        int Mean { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809408)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809408)][param: In] set; }
        [DispId(1610809410)]
        int ConfLimitsForMeans { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809410)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809410)][param: In] set; }
        [DispId(1610809412)]
        double ConfidenceLevel { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809412)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809412)][param: In] set; }
        [DispId(1610809414)]
        int ConfLimitsForSD { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809414)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809414)][param: In] set; }
        [DispId(1610809416)]
        double ConfidenceLevelSD { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809416)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809416)][param: In] set; }
        [DispId(1610809418)]
        int TrimmedMean { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809418)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809418)][param: In] set; }
        /// <summary>
        /// A double held apart from the int TrimmedMean property. Each is a separate COM call, so
        /// writing one through this interface does not write the other.
        /// </summary>
        [DispId(1610809420)]
        double TrimPercentCasesForTrimmedMean { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809420)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809420)][param: In] set; }
        [DispId(1610809422)]
        int WinsorizedMean { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809422)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809422)][param: In] set; }
        [DispId(1610809424)]
        double TrimPercentCasesForWinsorizedMean { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809424)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809424)][param: In] set; }
        [DispId(1610809426)]
        int GrubbsTest { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809426)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809426)][param: In] set; }
        [DispId(1610809428)]
        int Sum { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809428)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809428)][param: In] set; }
        [DispId(1610809430)]
        int Median { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809430)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809430)][param: In] set; }
        [DispId(1610809432)]
        int Mode { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809432)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809432)][param: In] set; }
        [DispId(1610809434)]
        int GeometricMean { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809434)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809434)][param: In] set; }
        [DispId(1610809436)]
        int HarmonicMean { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809436)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809436)][param: In] set; }
        [DispId(1610809438)]
        int StandardDeviation { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809438)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809438)][param: In] set; }
        [DispId(1610809440)]
        int CoefficientofVariation { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809440)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809440)][param: In] set; }
        [DispId(1610809442)]
        int Variance { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809442)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809442)][param: In] set; }
        [DispId(1610809444)]
        int StandardErrorOfMean { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809444)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809444)][param: In] set; }
        [DispId(1610809446)]
        int MinimumMaximum { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809446)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809446)][param: In] set; }
        [DispId(1610809448)]
        int Range { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809448)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809448)][param: In] set; }
        [DispId(1610809450)]
        int QuartileRange { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809450)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809450)][param: In] set; }
        [DispId(1610809452)]
        int Skewness { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809452)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809452)][param: In] set; }
        [DispId(1610809454)]
        int Kurtosis { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809454)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809454)][param: In] set; }
        [DispId(1610809456)]
        int StandardErrorOfSkewness { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809456)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809456)][param: In] set; }
        [DispId(1610809458)]
        int StandardErrorOfKurtosis { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809458)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809458)][param: In] set; }
        [DispId(1610809460)]
        int LowerUpperQuartiles { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809460)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809460)][param: In] set; }
        [DispId(1610809462)]
        int UserDefinedPercentiles { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809462)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809462)][param: In] set; }
        /// <summary>
        /// FirstPercentile and SecondPercentile are doubles read and written by value, and this
        /// interface enforces no ordering between them.
        /// </summary>
        [DispId(1610809464)]
        double FirstPercentile { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809464)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809464)][param: In] set; }
        [DispId(1610809466)]
        double SecondPercentile { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809466)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809466)][param: In] set; }
        [DispId(1610809468)]
        int CompressedStemAndLeaf { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809468)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809468)][param: In] set; }
        [DispId(1610809470)]
        object StemAndLeafPlots { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809470)][return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(1610809471)]
        object GraphicalSummaryPlot { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809471)][return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(1610809472)]
        object VariableSummaryGraphs { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809472)][return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(1610809473)]
        int ListOfBoundaries { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809473)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809473)][param: In] set; }
        /// <summary>
        /// Boundaries uses the same split as Variables. The getter returns a BSTR and
        /// set_Boundaries takes a VARIANT, both on DispId 1610809475, so C# code calls these
        /// accessor methods by name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610809475)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Boundaries();
        /// <summary>
        /// The parameter name pVal has no effect on marshalling; only the VARIANT type and the
        /// DispId matter to the COM call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610809475)]
        void set_Boundaries([In][MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// Passed by value as a 32-bit integer like the other int options, and its id continues the
        /// step-of-two pattern for read-write pairs.
        /// </summary>
        [DispId(1610809477)]
        int Intervals { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809477)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809477)][param: In] set; }
        [DispId(1610809479)]
        int IntervalValue { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809479)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809479)][param: In] set; }
        /// <summary>
        /// The last declared member, so it occupies the final vtable slot of this interface. Any
        /// member added here must sit where the type library places it, not simply at the end.
        /// </summary>
        [DispId(1610809481)]
        int TwoBoundaries { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809481)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809481)][param: In] set; }
    }
}
