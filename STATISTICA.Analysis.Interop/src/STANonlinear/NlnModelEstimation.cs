/*
 * Declares COM interop views of two nonlinear-analysis dialog objects and a method enumeration, so
 * managed code can set dialog options and result targets, then call OK or Cancel on the live
 * object. Every member is InternalCall with a DispId, so the runtime forwards each call to the
 * underlying COM object, either through its vtable or, for late-bound callers, through IDispatch
 * by that id. Result targets are set-only, while estimation options expose a get and a set under
 * one shared id.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STANonlinear
{
    /// <summary>
    /// The GUID is the interface id: casting a COM object to this type succeeds only if the object
    /// answers QueryInterface for it. FDual means callers may bind through either the vtable or
    /// IDispatch.
    /// </summary>
    [ComImport]
    [Guid("C9E2C0F5-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [DefaultMember("Name")]
    public interface NlnModelEstimation : StaAnalysisDialog
    {
        /// <summary>
        /// Members with ids 0 to 12 are declared again here because a ComImport interface builds
        /// its vtable only from its own declared members, so their order must match the server's
        /// layout. Id 0 is the default value, which DefaultMember on the interface also names.
        /// </summary>
        [DispId(0)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(1)]
        object Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(2)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// The int comes straight from the server; nothing here gives its values a meaning.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        int OK();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void Cancel();

        /// <summary>
        /// The value is marshaled as a VARIANT. With no getter, it cannot be read back through this
        /// interface.
        /// </summary>
        [DispId(5)]
        object ResultsSelection { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [param: MarshalAs(UnmanagedType.Struct), In] set; }

        [DispId(6)]
        object ResultsSelectionOption { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [param: MarshalAs(UnmanagedType.Struct), In] set; }

        [DispId(7)]
        object ResultsVariables { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] [param: MarshalAs(UnmanagedType.Struct), In] set; }

        /// <summary>
        /// A plain int is passed by value, without VARIANT wrapping.
        /// </summary>
        [DispId(8)]
        int ResultsOption { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] [param: In] set; }

        [DispId(9)]
        object ResultsCodes { [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] [param: MarshalAs(UnmanagedType.Struct), In] set; }

        [DispId(10)]
        string ResultsSaveFileName { [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] [param: MarshalAs(UnmanagedType.BStr), In] set; }

        [DispId(11)]
        object ResultsValues { [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] [param: MarshalAs(UnmanagedType.Struct), In] set; }

        [DispId(12)]
        object ResultsOutputFields { [MethodImpl(MethodImplOptions.InternalCall), DispId(12)] [param: MarshalAs(UnmanagedType.Struct), In] set; }

        /// <summary>
        /// Ids from 1610809344 upward are specific to this dialog. These get-only members hand back
        /// IDispatch objects that callers must use late-bound, since their type is plain object.
        /// </summary>
        [DispId(1610809344)]
        object MeansAndStandardDeviations { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809345)]
        object ScatterplotMatrix { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809346)]
        object BoxWhiskerPlot { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// ComAliasName records that the type library declares this type under the alias
        /// NlnIterativeMethod, so tools can map the enum back to that name.
        /// </summary>
        [DispId(1610809347)]
        [ComAliasName("STANonlinear.NlnIterativeMethod")]
        NlnIterativeMethod EstimationMethod { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)] [return: ComAliasName("STANonlinear.NlnIterativeMethod")] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)] [param: ComAliasName("STANonlinear.NlnIterativeMethod"), In] set; }

        /// <summary>
        /// Read-write properties in this block sit two ids apart, while the get-only ones above sit
        /// one apart. Each id must equal the server's id, or late-bound calls reach a different
        /// member.
        /// </summary>
        [DispId(1610809349)]
        int AsymptoticStandardErrors { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809349)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809349)] [param: In] set; }

        [DispId(1610809351)]
        int UserEtaForFiniteDifferencing { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809351)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809351)] [param: In] set; }

        [DispId(1610809353)]
        int EtaValueForFiniteDifferencing { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809353)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809353)] [param: In] set; }

        [DispId(1610809355)]
        int MaxNumberOfIterations { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809355)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809355)] [param: In] set; }

        [DispId(1610809357)]
        double ConvergenceCriterion { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809357)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809357)] [param: In] set; }

        /// <summary>
        /// Both directions carry a VARIANT, so any array or scalar shape passes unchanged through
        /// marshaling; this interface does not fix the expected shape.
        /// </summary>
        [DispId(1610809359)]
        object StartValues { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809359)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809359)] [param: MarshalAs(UnmanagedType.Struct), In] set; }

        [DispId(1610809361)]
        object InitialStepSizes { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809361)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809361)] [param: MarshalAs(UnmanagedType.Struct), In] set; }

    }

    /// <summary>
    /// This interface has the same base members and dispatch ids as the one above but a different
    /// GUID, so the two are separate interfaces to QueryInterface.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("C9E2C0F2-3D45-11D4-9FF4-00C04FA0D540")]
    [DefaultMember("Name")]
    public interface NlnPiecewise : StaAnalysisDialog
    {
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

        [DispId(5)]
        object ResultsSelection { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [param: MarshalAs(UnmanagedType.Struct), In] set; }

        [DispId(6)]
        object ResultsSelectionOption { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [param: MarshalAs(UnmanagedType.Struct), In] set; }

        [DispId(7)]
        object ResultsVariables { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] [param: MarshalAs(UnmanagedType.Struct), In] set; }

        [DispId(8)]
        int ResultsOption { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] [param: In] set; }

        [DispId(9)]
        object ResultsCodes { [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] [param: MarshalAs(UnmanagedType.Struct), In] set; }

        [DispId(10)]
        string ResultsSaveFileName { [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] [param: MarshalAs(UnmanagedType.BStr), In] set; }

        [DispId(11)]
        object ResultsValues { [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] [param: MarshalAs(UnmanagedType.Struct), In] set; }

        [DispId(12)]
        object ResultsOutputFields { [MethodImpl(MethodImplOptions.InternalCall), DispId(12)] [param: MarshalAs(UnmanagedType.Struct), In] set; }

        /// <summary>
        /// The getter returns a BSTR but the setter takes a VARIANT, so this cannot be one C#
        /// property, which needs a single type. It is therefore split into explicit get_/set_
        /// methods that share one DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Variables();
        /// <summary>
        /// Late-bound property put and get both reach this id, so the get_/set_ pair still behaves
        /// as one property to IDispatch callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344), SpecialName]
        void set_Variables([MarshalAs(UnmanagedType.Struct), In] object pVal);

        /// <summary>
        /// This and the next property are independent ints here; nothing in this interface makes
        /// setting one clear the other.
        /// </summary>
        [DispId(1610809346)]
        int BreakPointEstimatedByProgram { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)] [param: In] set; }

        [DispId(1610809348)]
        int BreakPointUserDefined { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)] [param: In] set; }

        /// <summary>
        /// This double is stored whichever breakpoint flag is set; the interface itself does not
        /// check it against those flags.
        /// </summary>
        [DispId(1610809350)]
        double UserDefinedBreakPointValue { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809350)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809350)] [param: In] set; }

        /// <summary>
        /// These two missing-data options are separate ints as well, with no coupling declared
        /// between them.
        /// </summary>
        [DispId(1610809352)]
        int CasewiseDeletionOfMD { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809352)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809352)] [param: In] set; }

        [DispId(1610809354)]
        int MeanSubstitutionOfMD { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809354)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809354)] [param: In] set; }
    }

    /// <summary>
    /// The first two members take 0 and 1 implicitly.
    /// </summary>
    public enum NlnMethod
    {
        scNlnUserSpecifiedRegressionLeastSquares,
        scNlnUserSpecifiedRegressionCustom,
        /// <summary>
        /// The explicit 3 skips 2, so casting 2 gives an unnamed value that Enum.IsDefined rejects.
        /// Probit, Exponential and Piecewise continue as 4, 5 and 6.
        /// </summary>
        scNlnLogisticRegression = 3,
        scNlnProbitRegression,
        scNlnExponentialGrowthRegression,
        scNlnPiecewiseLinearRegression,
        // names used by sta_net_DMModel: those set to a member above are its other names; the rest, values not confirmed
        NlnMethod_LossFunction = scNlnUserSpecifiedRegressionCustom,
        /// <summary>
        /// Each alias shares its target's underlying value, so the aliases compare equal to their
        /// targets. Enum.ToString on such a value may return either name, so code should compare
        /// values rather than names.
        /// </summary>
        NlnMethod_LeastSquares = scNlnUserSpecifiedRegressionLeastSquares,
        NlnMethod_Logistic = scNlnLogisticRegression,
        NlnMethod_Probit = scNlnProbitRegression,
        NlnMethod_Exponential = scNlnExponentialGrowthRegression,
        NlnMethod_Piecewise = scNlnPiecewiseLinearRegression,
    }
}
