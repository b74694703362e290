/*
 * Declares managed views of COM dual interfaces for nonparametric analysis dialogs, along with
 * three integer enumerations. StaAnalysisDialog holds the members common to the dialogs.
 * NonTwoGroups and NonTwoVariables repeat those members in the same order and with the same
 * DispIds, then add their own, so a reference typed as either derived interface reaches the shared
 * members directly. No state is kept on the managed side: every property access and method call is
 * forwarded to the COM object, which owns all values. The call goes through the vtable slot given
 * by the member's declared position, or through IDispatch by DispId when bound late.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STANonparametrics
{
    #region Enums

    /// <summary>
    /// Values run from 0x0 to 0x7 and then jump to 0x9, so 8 has no name here. A cast such as
    /// (__MIDL___MIDL_itf_Nonparametrics_0000_0000_0001)8 still compiles, but Enum.IsDefined
    /// reports it as false.
    /// </summary>
    public enum __MIDL___MIDL_itf_Nonparametrics_0000_0000_0001
    {
        scNonTwoByTwoTables = 0x0,
        scNonObservedVsExpectedChisquare = 0x1,
        scNonCorrelations = 0x2,
        scNonComparingTwoIndependentSamples = 0x3,
        scNonComparingMultipleIndependentSamples = 0x4,
        scNonComparingTwoDependentSamples = 0x5,
        scNonComparingMultipleDependentSamples = 0x6,
        scNonCochranQTest = 0x7,
        scNonOrdinalDescriptiveStatistics = 0x9,
    }

    public enum __MIDL___MIDL_itf_Nonparametrics_0000_0000_0002
    {
        scNonNormal = 0x0,
        scNonRectangular = 0x1,
        scNonExponential = 0x2,
        scNonGamma = 0x3,
        scNonLogNormal = 0x4,
        scNonChisquare = 0x5,
        scNonOtherDistributions = 0x6,
        /// <summary>
        /// The numbering restarts at zero here, so scNonBinomial equals scNonNormal and
        /// scNonBernoulli equals scNonGamma (both 0x3). A value alone cannot tell which of the two
        /// runs was meant, and ToString on 0 may return either name.
        /// </summary>
        scNonBinomial = 0x0,
        scNonPoisson = 0x1,
        scNonGeometric = 0x2,
        scNonBernoulli = 0x3,
    }

    public enum __MIDL___MIDL_itf_Nonparametrics_0000_0000_0003
    {
        scNonDetailedReport = 0x0,
        scNonMatrixOfTwoLists = 0x1,
        scNonSquareMatrix = 0x2,
    }

    #endregion

    /// <summary>
    /// ComImport with this Guid makes a cast from a COM object perform QueryInterface for this IID.
    /// FDual means calls bind to vtable slots in declaration order, so inserting, removing or
    /// reordering members shifts every later slot and calls the wrong server function.
    /// </summary>
    [Guid("C9E2A04E-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), DefaultMember("Name"), ComImport()]
    public interface StaAnalysisDialog
    {

        #region Members

        /// <summary>
        /// DispId 0 together with DefaultMember makes Name the default member, which a late-bound
        /// call resolves to when no member name is given.
        /// </summary>
        [DispId(0)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Returned as IDispatch but typed as object, so the caller must cast it to a known
        /// interface or use late binding before calling members.
        /// </summary>
        [DispId(1)]
        object Application
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(2)]
        object Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// The int is the method's retval; a failing HRESULT is turned into a COMException rather
        /// than returned, because PreserveSig is not set.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int OK();
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Cancel();

        /// <summary>
        /// This Results property and the others with only a setter are write-only, so reading them
        /// from C# does not compile. Their values are marshaled as VARIANT, so a string, a number
        /// or an array can be passed as object.
        /// </summary>
        [DispId(5)]
        object ResultsSelection
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(5)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(6)]
        object ResultsSelectionOption
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(6)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(7)]
        object ResultsVariables
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(7)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// This plain int needs no MarshalAs and goes to the server as a 4-byte integer.
        /// </summary>
        [DispId(8)]
        int ResultsOption
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(8)]
            [param: In]
            set;
        }

        [DispId(9)]
        object ResultsCodes
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(9)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// The string goes to the server as a BSTR; null is passed as a null BSTR.
        /// </summary>
        [DispId(10)]
        string ResultsSaveFileName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(10)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(11)]
        object ResultsValues
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(11)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(12)]
        object ResultsOutputFields
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(12)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        #endregion
    }

    /// <summary>
    /// COM interop does not lay out base interface slots inside a derived interface, so every
    /// StaAnalysisDialog member is declared again here with new, in the same order and with the
    /// same DispIds. Without these redeclarations, get_Variables would land in the slot the server
    /// uses for Name.
    /// </summary>
    [Guid("C9E2C103-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), DefaultMember("Name"), ComImport()]
    public interface NonTwoGroups : StaAnalysisDialog
    {

        #region Members

        [DispId(0)]
        new string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1)]
        new object Application
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(2)]
        new object Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new int OK();
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void Cancel();

        [DispId(5)]
        new object ResultsSelection
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(5)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(6)]
        new object ResultsSelectionOption
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(6)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(7)]
        new object ResultsVariables
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(7)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(8)]
        new int ResultsOption
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(8)]
            [param: In]
            set;
        }

        [DispId(9)]
        new object ResultsCodes
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(9)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(10)]
        new string ResultsSaveFileName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(10)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(11)]
        new object ResultsValues
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(11)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(12)]
        new object ResultsOutputFields
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(12)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// The getter and setter are declared as separate methods because the getter returns a BSTR
        /// while the setter takes a VARIANT, and a C# property must have a single type. They share
        /// one DispId as the two accessors of one dispatch property, and callers invoke them as
        /// methods.
        /// </summary>
        [DispId(1610809344)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Variables();
        [DispId(1610809344)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_Variables([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        [DispId(1610809346)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_CodeForGroup1();
        [DispId(1610809346)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_CodeForGroup1([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        [DispId(1610809348)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_CodeForGroup2();
        [DispId(1610809348)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_CodeForGroup2([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// These objects, from here through CategorizedHistogram, are get-only and come back as
        /// IDispatch typed as object. Each has its own DispId, which must equal the server's id for
        /// late-bound calls to reach it.
        /// </summary>
        [DispId(1610809350)]
        object WaldWolfowitzRunsTest
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809350)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610809351)]
        object MannWhitneyUTest
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809351)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610809352)]
        object KolmogorovSmirnovTwoSampleTest
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809352)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610809353)]
        object BoxWhiskerPlot
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809353)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610809354)]
        object CategorizedHistogram
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809354)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// This is a read/write double, and both accessors use one DispId, as a dispatch property
        /// getter and setter do.
        /// </summary>
        [DispId(1610809355)]
        double PLevelForHighlighting
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809355)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809355)]
            [param: In]
            set;
        }

        /// <summary>
        /// This is a read/write int; any value is passed through, and no range is checked on the
        /// managed side.
        /// </summary>
        [DispId(1610809357)]
        int MannWhitneyUContinuityCorrection
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809357)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809357)]
            [param: In]
            set;
        }

        #endregion
    }

    /// <summary>
    /// The base members are redeclared here for the same slot-layout reason as in NonTwoGroups.
    /// DispIds are scoped to each interface: 1610809346 is CodeForGroup1 in NonTwoGroups but
    /// BoxWhiskerPlot here, so ids cannot be reused across the two interfaces.
    /// </summary>
    [Guid("C9E2C104-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), DefaultMember("Name"), ComImport()]
    public interface NonTwoVariables : StaAnalysisDialog
    {

        #region Members

        [DispId(0)]
        new string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1)]
        new object Application
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(2)]
        new object Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new int OK();
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void Cancel();

        [DispId(5)]
        new object ResultsSelection
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(5)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(6)]
        new object ResultsSelectionOption
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(6)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(7)]
        new object ResultsVariables
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(7)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(8)]
        new int ResultsOption
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(8)]
            [param: In]
            set;
        }

        [DispId(9)]
        new object ResultsCodes
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(9)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(10)]
        new string ResultsSaveFileName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(10)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(11)]
        new object ResultsValues
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(11)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(12)]
        new object ResultsOutputFields
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(12)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// As in NonTwoGroups, the getter returns a BSTR and the setter takes a VARIANT, so the
        /// property is exposed as two methods sharing one DispId.
        /// </summary>
        [DispId(1610809344)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Variables();
        [DispId(1610809344)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_Variables([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        [DispId(1610809346)]
        object BoxWhiskerPlot
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809346)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610809347)]
        object SignTest
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809347)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610809348)]
        object WilcoxonMatchedPairsTest
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809348)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// The DispId differs from that of NonTwoGroups.PLevelForHighlighting, so late-bound code
        /// must resolve it by name against this interface.
        /// </summary>
        [DispId(1610809349)]
        double PLevelForHighlighting
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809349)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809349)]
            [param: In]
            set;
        }

        #endregion
    }
}
