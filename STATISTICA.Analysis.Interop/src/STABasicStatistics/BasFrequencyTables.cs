/*
 * Declares the managed view of a COM dual interface for a frequency-tables analysis dialog. .NET
 * code can drive the dialog through early-bound vtable calls or through late-bound IDispatch
 * calls. Because the interface is ComImport, the runtime supplies no implementation: every member
 * forwards to the underlying COM object, each DispId names the dispatch member, and declaration
 * order fixes the vtable slot. The members carried by the unmanaged base (name, parent links,
 * OK/Cancel, Results setters) are declared again here, because a ComImport interface takes no
 * vtable slots from its managed base. Most settings are int or double read-write properties, some
 * text-like settings use explicit get_/set_ method pairs, and one method takes up to sixteen
 * optional category mode/value pairs, each as a VARIANT.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;

namespace STABasicStatistics
{
  /// <summary>
  /// Interface for the dialog interface object.
  /// </summary>
  [Guid("C9E2C007-3D45-11D4-9FF4-00C04FA0D540")]
  [ComImport]
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
  [DefaultMember("Name")]
  public interface BasFrequencyTables : StaAnalysisDialog
  {
    // ===============
    // PROPERTIES
    // ===============

    // Analysis management properties

    [DispId(0)]
    String Name{
      // The returned BSTR is marshaled into a managed string. DispId 0 is the COM default-value
      // id, which matches the DefaultMember attribute on the interface.
      [DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get;
    }

    [DispId(1)]
    Object Application{
      // IDispatch marshaling hands back a plain Object, which callers use through late binding or
      // cast to a matching imported interface.
      [DispId(1)] [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }

    [DispId(2)]
    Object Parent{
      // Read-only, like Application. The returned Object wraps whatever dispatch pointer the COM
      // side supplies.
      [DispId(2)] [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }

    // ===============
    // METHODS
    // ===============

    [DispId(3)] int OK();
    /// <summary>
    /// OK and Cancel sit in fixed vtable positions given by member order. Inserting, removing or
    /// reordering any member above shifts every later early-bound call onto the wrong slot.
    /// </summary>
    [DispId(4)] void Cancel();

    // ===============
    // PROPERTIES
    // ===============

    [DispId(5)]
    Object ResultsSelection{
      // Write-only: there is no getter, so reading this property does not compile.
      // UnmanagedType.Struct on an Object sends the value as a VARIANT, so strings, numbers or
      // arrays the marshaler can wrap may all be passed.
      [DispId(5)] [param: In()] [param: MarshalAs(UnmanagedType.Struct)] set;
    }

    [DispId(6)]
    Object ResultsSelectionOption{
      [DispId(6)] [param: In()] [param: MarshalAs(UnmanagedType.Struct)] set;
    }

    [DispId(7)]
    Object ResultsVariables{
      [DispId(7)] [param: In()] [param: MarshalAs(UnmanagedType.Struct)] set;
    }

    [DispId(8)]
    int ResultsOption{
      // A plain int is passed by value with no VARIANT wrapping, unlike the Object setters around
      // it.
      [DispId(8)] [param: In()] set;
    }

    [DispId(9)]
    Object ResultsCodes{
      [DispId(9)] [param: In()] [param: MarshalAs(UnmanagedType.Struct)] set;
    }

    [DispId(10)]
    String ResultsSaveFileName{
      // The managed string is converted to a BSTR for the call. [In] marks the marshaling as
      // one-way, so nothing is copied back to the caller.
      [DispId(10)] [param: In()] [param: MarshalAs(UnmanagedType.BStr)] set;
    }

    [DispId(11)]
    Object ResultsValues{
      [DispId(11)] [param: In()] [param: MarshalAs(UnmanagedType.Struct)] set;
    }

    [DispId(12)]
    Object ResultsOutputFields{
      // The last of the redeclared base members. The frequency-table members below follow it in
      // the vtable.
      [DispId(12)] [param: In()] [param: MarshalAs(UnmanagedType.Struct)] set;
    }

    // ***
    // BasFrequencyTables
    // ***

    // ===============
    // PROPERTIES
    // ===============

    // Basic Statistics and Tables properties

    // Variables
    [DispId(1610809344)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string get_Variables();

    /// <summary>
    /// The getter and setter are separate methods because their types differ: get_Variables returns
    /// a string, while this setter takes any VARIANT, and a C# property can have only one type.
    /// Both share one DispId, so late-bound callers still see a single property.
    /// </summary>
    [DispId(1610809344)]
    void set_Variables([In, MarshalAs(UnmanagedType.Struct)] Object pVal);

    // Weighted Moments
    [DispId(1610809346)]
    int WeightedMoments{
      [DispId(1610809346)] get;
      // The get and set accessors share one DispId. In this file, ids advance by 2 after a
      // read-write property and by 1 after a read-only one, as from 1610809352 (Summary) to
      // 1610809353 (Histograms).
      [DispId(1610809346)] [param: In()] set;
    }

    // df = W-1
    [DispId(1610809348)]
    int DfEqualsWMinus1{
      [DispId(1610809348)] get;
      [DispId(1610809348)] [param: In()] set;
    }

    // df = N-1
    [DispId(1610809350)]
    int DfEqualsNMinus1{
      [DispId(1610809350)] get;
      [DispId(1610809350)] [param: In()] set;
    }

    // Summary/default frequency table output management properties
    [DispId(1610809352)]
    Object Summary{
      // Read-only. It returns a separate dispatch object rather than a value, so any change goes
      // through members of that object, which this interface does not declare.
      [DispId(1610809352)] [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }

    // Histogram output management properties
    [DispId(1610809353)]
    Object Histograms{
      [DispId(1610809353)] [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }

    // Tables of descriptive statistics
    [DispId(1610809354)]
    Object DescriptiveStatistics{
      // Another sub-object getter, so its id steps by only 1 from Histograms.
      [DispId(1610809354)] [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }

    // All distinct values table properties

    [DispId(1610809355)]
    int AllDistinctValues{
      [DispId(1610809355)] get;
      [DispId(1610809355)] [param: In()] set;
    }

    [DispId(1610809357)]
    int AllDistinctValuesWithTextValues{
      [DispId(1610809357)] get;
      // This int is read and written as is; the wrapper adds no checks or conversion of its own.
      [DispId(1610809357)] [param: In()] set;
    }

    // Number of successive intervals
    [DispId(1610809359)]
    int NoOfExactIntervals{
      [DispId(1610809359)] get;
      [DispId(1610809359)] [param: In()] set;
    }

    [DispId(1610809361)]
    int ValueNoOfExactIntervals{
      [DispId(1610809361)] get;
      // The paired Value… property is a separate COM member with its own DispId, so setting one
      // does not touch the other on the managed side.
      [DispId(1610809361)] [param: In()] set;
    }

    // Neat intervals table
    [DispId(1610809363)]
    int NeatIntervalsAppNo{
      [DispId(1610809363)] get;
      [DispId(1610809363)] [param: In()] set;
    }

    [DispId(1610809365)]
    int ValueNeatIntervalsAppNo{
      [DispId(1610809365)] get;
      [DispId(1610809365)] [param: In()] set;
    }

    [DispId(1610809367)]
    int StepSize{
      [DispId(1610809367)] get;
      [DispId(1610809367)] [param: In()] set;
    }

    [DispId(1610809369)]
    double ValueStepSize{
      [DispId(1610809369)] get;
      // A double, marshaled as an 8-byte floating value, unlike the int StepSize above it.
      [DispId(1610809369)] [param: In()] set;
    }

    [DispId(1610809371)]
    double ValueStartingFrom{
      [DispId(1610809371)] get;
      // Also a double. Fractional values cross unchanged here, whereas the int members would need
      // whole numbers.
      [DispId(1610809371)] [param: In()] set;
    }

    [DispId(1610809373)]
    int StartingAtMinimum{
      [DispId(1610809373)] get;
      [DispId(1610809373)] [param: In()] set;
    }

    // Grouping method
    [DispId(1610809375)]
    int IntegerCategories{
      [DispId(1610809375)] get;
      [DispId(1610809375)] [param: In()] set;
    }

    [DispId(1610809377)]
    int IntegerCategoriesWithTextValues{
      [DispId(1610809377)] get;
      [DispId(1610809377)] [param: In()] set;
    }

    [DispId(1610809379)]
    int SpecificGroupingCodesValues{
      [DispId(1610809379)] get;
      [DispId(1610809379)] [param: In()] set;
    }

    /// <summary>
    /// Again split into get_/set_ methods. Reading always yields a string (a BSTR), while writing
    /// accepts any VARIANT, so a value written as an array or number is not read back in that type.
    /// </summary>
    [DispId(1610809381)]
    [return: MarshalAs(UnmanagedType.BStr)]
    String get_GroupingCodes();

    [DispId(1610809381)]
    void set_GroupingCodes([In, MarshalAs(UnmanagedType.Struct)] Object pVal);

    [DispId(1610809383)]
    int UserSpecifiedCategories{
      [DispId(1610809383)] get;
      [DispId(1610809383)] [param: In()] set;
    }

    [DispId(1610809385)]
    [return: MarshalAs(UnmanagedType.BStr)]
    String get_Categories();

    /// <summary>
    /// The setter takes a VARIANT, matching set_GroupingCodes. The multi-argument
    /// SetUserSpecifiedCategories method further down offers a separate entry point.
    /// </summary>
    [DispId(1610809385)]
    void set_Categories([In, MarshalAs(UnmanagedType.Struct)] Object pVal);

    // One-way tables missing data deletion
    [DispId(1610809387)]
    int CasewiseDeletionOfMD{
      [DispId(1610809387)] get;
      [DispId(1610809387)] [param: In()] set;
    }

    [DispId(1610809389)]
    int PairwiseDeletionOfMD{
      [DispId(1610809389)] get;
      // Each deletion choice is an independent int property with its own id. The wrapper enforces
      // no relation between CasewiseDeletionOfMD and PairwiseDeletionOfMD.
      [DispId(1610809389)] [param: In()] set;
    }

    // Table contents properties

    // Cumulative frequencies
    [DispId(1610809391)]
    int CumulativeFrequencies{
      [DispId(1610809391)] get;
      [DispId(1610809391)] [param: In()] set;
    }

    // Percentages (relative frequencies)
    [DispId(1610809393)]
    int PercentagesRelativeFrequencies{
      [DispId(1610809393)] get;
      [DispId(1610809393)] [param: In()] set;
    }

    // Cumulative percentages
    [DispId(1610809395)]
    int CumulativePercentages{
      [DispId(1610809395)] get;
      [DispId(1610809395)] [param: In()] set;
    }

    [DispId(1610809397)]
    int MinusCumulativePercentages{
      [DispId(1610809397)] get;
      // Like the other table-content switches, this is a read-write int whose get and set share a
      // DispId.
      [DispId(1610809397)] [param: In()] set;
    }

    // Logit-transformed proportions
    [DispId(1610809399)]
    int LogitTransformedProportions{
      [DispId(1610809399)] get;
      [DispId(1610809399)] [param: In()] set;
    }

    [DispId(1610809401)]
    int ProbitTransformedProportions{
      [DispId(1610809401)] get;
      [DispId(1610809401)] [param: In()] set;
    }

    // Normal expected frequencies
    [DispId(1610809403)]
    int NormalExpectedFrequencies{
      [DispId(1610809403)] get;
      [DispId(1610809403)] [param: In()] set;
    }

    [DispId(1610809405)]
    int MissingData{
      [DispId(1610809405)] get;
      [DispId(1610809405)] [param: In()] set;
    }

    [DispId(1610809407)]
    int MissingDataAndNonSelectedCases{
      [DispId(1610809407)] get;
      // The last plain read-write int before the sub-object getters. The next id, 1610809409, is 2
      // above this one.
      [DispId(1610809407)] [param: In()] set;
    }


    // Tests of normality

    [DispId(1610809409)]
    Object TestsForNormality{
      // A read-only dispatch object. The following KSTestMeanStddvKnown takes 1610809410, only 1
      // higher, because this property has no setter.
      [DispId(1610809409)] [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }

    [DispId(1610809410)]
    int KSTestMeanStddvKnown{
      [DispId(1610809410)] get;
      [DispId(1610809410)] [param: In()] set;
    }

    // Lilliefors test for normality
    [DispId(1610809412)]
    int LillieforsTest{
      [DispId(1610809412)] get;
      [DispId(1610809412)] [param: In()] set;
    }

    [DispId(1610809414)]
    int ShapiroWilkWTest{
      [DispId(1610809414)] get;
      [DispId(1610809414)] [param: In()] set;
    }

    // Graphical analysis
    [DispId(1610809416)]
    Object BoxWhiskerPlot{
      // The graph getters from here to BivariateDistributionHistogram are all read-only, so their
      // ids run consecutively from 1610809416 to 1610809420.
      [DispId(1610809416)] [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }

    [DispId(1610809417)]
    Object NormalProbabilityPlots{
      [DispId(1610809417)] [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }

    [DispId(1610809418)]
    Object HalfNormalProbabilityPlots{
      [DispId(1610809418)] [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }

    [DispId(1610809419)]
    Object DetrendedNormalProbabilityPlots{
      [DispId(1610809419)] [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }

    [DispId(1610809420)]
    Object BivariateDistributionHistogram{
      // The last property. The method after it takes id 1610809421, and its Optional VARIANT
      // parameters may be left out by C# callers.
      [DispId(1610809420)] [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }

    // ===============
    // METHODS
    // ===============
    
    [DispId(1610809421)]
    void SetUserSpecifiedCategories(
      [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Cat1Mode,
      [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Cat1,
      [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Cat2Mode,
      [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Cat2,
      [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Cat3Mode,
      [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Cat3,
      [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Cat4Mode,
      [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Cat4,
      [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Cat5Mode,
      [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Cat5,
      [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Cat6Mode,
      [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Cat6,
      [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Cat7Mode,
      [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Cat7,
      [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Cat8Mode,
      [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Cat8,
      [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Cat9Mode,
      [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Cat9,
      [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Cat10Mode,
      [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Cat10,
      [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Cat11Mode,
      [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Cat11,
      [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Cat12Mode,
      [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Cat12,
      [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Cat13Mode,
      [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Cat13,
      [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Cat14Mode,
      [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Cat14,
      [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Cat15Mode,
      [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Cat15,
      [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Cat16Mode,
      [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Cat16);
  }

}
