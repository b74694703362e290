/*
 * Declares the managed view of a COM dual interface through which .NET code configures and drives
 * a PCA startup dialog object owned by an unmanaged server. Every member is an InternalCall stub
 * with no managed body; the runtime forwards each call to the COM object. Values cross the
 * boundary as BSTR strings, IDispatch pointers, VARIANTs (object marked Struct), ints and doubles.
 * Most options are read-write properties. The Results* members and
 * CrossValidationSamplingLikeSIMCA are write-only. Several list-like options are split into
 * get_/set_ methods because their getter returns a string while their setter accepts any VARIANT.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STAMSPC
{
    /// <summary>
    /// ComImport means no managed class implements this interface; the runtime wraps the server's
    /// object and dispatches calls to it. For a dual interface called through its vtable, slots
    /// follow declaration order. Inserting, removing or reordering members would shift every later
    /// slot and send calls to the wrong native method.
    /// </summary>
    [ComImport]
    [Guid("C9E2C334-3D45-11D4-9FF4-00C04FA0D540")]
    [DefaultMember("Name")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface PCAStartup : StaAnalysisDialog
    {
        /// <summary>
        /// DispId 0 is the COM default-value id, matching DefaultMember("Name"). A late-bound call
        /// on the object with no member name therefore reads Name.
        /// </summary>
        [DispId(0)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall)][DispId(0)][return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// Both Application and Parent come back as raw IDispatch pointers typed as object. Callers
        /// must cast them or use late binding, since no interface type is attached here.
        /// </summary>
        [DispId(1)]
        object Application { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1)][return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(2)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall)][DispId(2)][return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// OK returns the server's int result unchanged. This declaration does not interpret the
        /// value, so callers need the server's convention to read it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        int OK();

        /// <summary>
        /// Cancel returns nothing. Any failure surfaces only as a COMException raised from the
        /// HRESULT the server returns.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Cancel();

        /// <summary>
        /// This and the following Results* members have only a setter, so managed code can assign
        /// them but never read them back through this interface. Struct marshaling turns the
        /// assigned .NET value into a VARIANT; a string becomes VT_BSTR and an array becomes a
        /// SAFEARRAY.
        /// </summary>
        [DispId(5)]
        object ResultsSelection
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(5)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(6)]
        object ResultsSelectionOption
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(6)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(7)]
        object ResultsVariables
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(7)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Unlike its Results* neighbours, ResultsOption takes a plain int, so no VARIANT wrapping
        /// happens and only integer values can be passed.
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
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// The file name travels as a BSTR. The server alone decides whether the path must exist or
        /// is created.
        /// </summary>
        [DispId(10)]
        string ResultsSaveFileName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(10)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(11)]
        object ResultsValues
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(11)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(12)]
        object ResultsOutputFields
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(12)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Variables is exposed as separate methods rather than a property because its getter
        /// returns a string while its setter takes an object. A C# property cannot have two types,
        /// so callers write set_Variables(value) instead of an assignment.
        /// </summary>
        [DispId(1610809344)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        string get_Variables();

        /// <summary>
        /// This setter shares DispId 1610809344 with get_Variables, so COM clients see the two as
        /// the get and put halves of one property. SpecialName marks them as accessor methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610809344)]
        void set_Variables([MarshalAs(UnmanagedType.Struct)] [In] object pVal);

        /// <summary>
        /// FactorCodes follows the same split as Variables: values are read back as a BSTR but may
        /// be written as any VARIANT-compatible value.
        /// </summary>
        [SpecialName]
        [DispId(1610809346)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_FactorCodes();

        [DispId(1610809346)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_FactorCodes([In] [MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// From here on, each property's DispId is two more than the previous one. Getter and
        /// setter always share their property's id.
        /// </summary>
        [DispId(1610809348)]
        int MaxIterations
        {
            [DispId(1610809348)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809348)]
            set;
        }

        /// <summary>
        /// This value is a double, so it is marshaled as an 8-byte floating-point value, not
        /// through a VARIANT.
        /// </summary>
        [DispId(1610809350)]
        double EpsilonOfConvergence
        {
            [DispId(1610809350)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809350)]
            set;
        }

        /// <summary>
        /// This and the other int options are passed as 4-byte integers. The COM server, not this
        /// declaration, defines which values are valid.
        /// </summary>
        [DispId(1610809352)]
        int AutoFitByCrossValidation
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809352)]
            get;
            [DispId(1610809352)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// FixedNumberOfComponents and NumberOfComponents are independent int properties here.
        /// Nothing in this interface links them or checks that they agree.
        /// </summary>
        [DispId(1610809354)]
        int FixedNumberOfComponents
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809354)]
            get;
            [DispId(1610809354)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(1610809356)]
        int NumberOfComponents
        {
            [DispId(1610809356)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809356)]
            set;
        }

        /// <summary>
        /// MinEigenvalueLimit is an int while EigenvalueLimit below is a double. Assigning a
        /// fractional value to this property needs an explicit cast in C# and would lose the
        /// fraction.
        /// </summary>
        [DispId(1610809358)]
        int MinEigenvalueLimit
        {
            [DispId(1610809358)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809358)]
            [param: In]
            set;
        }

        /// <summary>
        /// EigenvalueLimit is stored and returned as a double, so fractional thresholds pass
        /// through unchanged.
        /// </summary>
        [DispId(1610809360)]
        double EigenvalueLimit
        {
            [DispId(1610809360)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809360)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// The cross-validation choices (VFold, VFoldQuick, Krzanowski, Off) are separate int
        /// properties. This interface does not enforce that only one is set; any exclusivity is
        /// left to the server.
        /// </summary>
        [DispId(1610809362)]
        int VFoldCrossValidation
        {
            [DispId(1610809362)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [DispId(1610809362)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(1610809364)]
        int VFoldCrossValidationQuick
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809364)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809364)]
            [param: In]
            set;
        }

        [DispId(1610809366)]
        int KrzanowskiCrossValidation
        {
            [DispId(1610809366)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809366)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(1610809368)]
        int CrossValidationOff
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809368)]
            get;
            [param: In]
            [DispId(1610809368)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// NumberOfCrossValidationFolds is an int. Zero or negative values are passed to the server
        /// as-is, with no managed check.
        /// </summary>
        [DispId(1610809370)]
        int NumberOfCrossValidationFolds
        {
            [DispId(1610809370)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809370)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// The seed is a 32-bit int. Reusing the same value is how a caller would ask the server
        /// for repeatable fold assignment, if the server honours it.
        /// </summary>
        [DispId(1610809372)]
        int RandomSeedOfCrossValidation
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
        /// Both MinPercentageOf* properties are doubles. Whether the server expects 0–100 or 0–1 is
        /// not fixed by this declaration.
        /// </summary>
        [DispId(1610809374)]
        double MinPercentageOfValidCases
        {
            [DispId(1610809374)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809374)]
            set;
        }

        [DispId(1610809376)]
        double MinPercentageOfValidVars
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809376)]
            get;
            [param: In]
            [DispId(1610809376)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(1610809378)]
        int AutoRemoveVariables
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809378)]
            get;
            [param: In]
            [DispId(1610809378)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(1610809380)]
        int AutoRemoveCases
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809380)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809380)]
            set;
        }

        /// <summary>
        /// ApplyMemoryLimit and MemoryLimitInMB are separate members, so setting the size alone
        /// does not turn the limit on.
        /// </summary>
        [DispId(1610809382)]
        int ApplyMemoryLimit
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809382)]
            get;
            [DispId(1610809382)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// The limit is a double in megabytes, so values like 0.5 are representable.
        /// </summary>
        [DispId(1610809384)]
        double MemoryLimitInMB
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809384)]
            get;
            [DispId(1610809384)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(1610809386)]
        int DoNotScaleVariables
        {
            [DispId(1610809386)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809386)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(1610809388)]
        int UnitStandardDeviations
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809388)]
            get;
            [param: In]
            [DispId(1610809388)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(1610809390)]
        int UserDefinedStandardDeviations
        {
            [DispId(1610809390)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809390)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// StandardDeviations uses the same getter/setter split as Variables, returning a BSTR but
        /// accepting any VARIANT on write.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1610809392)]
        string get_StandardDeviations();

        /// <summary>
        /// The setter takes its argument as In only. The server does not write back into the passed
        /// value, so arrays handed over are not updated.
        /// </summary>
        [DispId(1610809392)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_StandardDeviations([MarshalAs(UnmanagedType.Struct)] [In] object pVal);

        [DispId(1610809394)]
        int UsingVariableBlocks
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809394)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(1610809394)]
            set;
        }

        [DispId(1610809396)]
        int MaxNumberOfVariableBlocks
        {
            [DispId(1610809396)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809396)]
            set;
        }

        /// <summary>
        /// VariableBlocks is another split accessor pair sharing one DispId. Callers must use
        /// get_VariableBlocks and set_VariableBlocks directly.
        /// </summary>
        [DispId(1610809398)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string get_VariableBlocks();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809398)]
        [SpecialName]
        void set_VariableBlocks([MarshalAs(UnmanagedType.Struct)] [In] object pVal);

        [DispId(1610809400)]
        int UseAnalysisAndTestSample
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809400)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809400)]
            set;
        }

        /// <summary>
        /// AnalysisAndTestSamples pairs with the UseAnalysisAndTestSample flag above. The flag and
        /// this value are set through separate calls.
        /// </summary>
        [DispId(1610809402)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_AnalysisAndTestSamples();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809402)]
        [SpecialName]
        void set_AnalysisAndTestSamples([MarshalAs(UnmanagedType.Struct)] [In] object pVal);

        /// <summary>
        /// CodeForLearningSample, like the other split pairs, reads back as a BSTR even when it was
        /// written as a number or other VARIANT.
        /// </summary>
        [DispId(1610809404)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_CodeForLearningSample();

        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809404)]
        void set_CodeForLearningSample([MarshalAs(UnmanagedType.Struct)] [In] object pVal);

        /// <summary>
        /// Declared with only a setter, so this int can be assigned but not read back through this
        /// interface. Its DispId continues the step-by-two sequence.
        /// </summary>
        [DispId(1610809406)]
        int CrossValidationSamplingLikeSIMCA { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809406)][param: In] set; }
    }
}
