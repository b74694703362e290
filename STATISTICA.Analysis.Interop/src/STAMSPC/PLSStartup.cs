/*
 * Declares a dual COM interface that managed code uses to reach a dialog object living outside the
 * CLR. No managed class implements it, so each property access or method call is forwarded through
 * the runtime callable wrapper to the COM object. The Results members have setters only, so values
 * flow one way. The settings below them can be read and written, and reads go back to the COM
 * object. Settings whose read and write types differ are split into explicit get_ and set_ method
 * pairs instead of properties. Nothing on the managed side checks ranges or call order, so any
 * such rules are the COM object's.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System;
using System.Security.Permissions;

namespace STAMSPC
{
    /// <summary>
    /// ComImport with this Guid ties the interface to a COM IID. Casting a COM object to PLSStartup
    /// runs a QueryInterface for that IID and throws InvalidCastException if the object does not
    /// support it. FDual allows both vtable and IDispatch calls, so the declaration order below is
    /// the vtable slot order. Inserting, removing or reordering members shifts every later slot and
    /// misroutes early-bound calls. DefaultMember makes Name the default member for late-bound
    /// callers.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), Guid("C9E2C336-3D45-11D4-9FF4-00C04FA0D540")]
    [DefaultMember("Name")]
    public interface PLSStartup : StaAnalysisDialog
    {
        
        /// <summary>
        /// Read-only. The BSTR from the COM object is converted to a managed string and freed by
        /// the marshaler, and DispId 0 matches the DefaultMember above.
        /// </summary>
        [DispId(0)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] [DispId(0)] get; }
        
        /// <summary>
        /// Application and Parent are marshaled as IDispatch and surfaced as object. Callers reach
        /// their members only through late binding or a cast to another ComImport interface.
        /// </summary>
        [DispId(1)]
        object Application { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        
        [DispId(2)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// OK hands back whatever int the COM object returns, and its meaning is set on that side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] 
        [DispId(3)]
        int OK();
        /// <summary>
        /// Without PreserveSig, a failing HRESULT from Cancel surfaces as a COMException rather
        /// than a return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void Cancel();
        
        /// <summary>
        /// The Results members can be written but never read back through this interface. MarshalAs
        /// Struct sends the object as a VARIANT, so the COM side receives the variant type matching
        /// the managed value, for example a string as VT_BSTR or an int as VT_I4.
        /// </summary>
        [DispId(5)]
        object ResultsSelection
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(5)]
            [param: MarshalAs(UnmanagedType.Struct)]
            [param: In]
            set;
        }
        
        [DispId(6)]
        object ResultsSelectionOption
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(6)]
            [param: MarshalAs(UnmanagedType.Struct)]
            [param: In]
            set;
        }
        
        [DispId(7)]
        object ResultsVariables
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(7)]
            [param: MarshalAs(UnmanagedType.Struct)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// ResultsOption is a plain int passed by value, unlike its VARIANT-typed neighbours, so it
        /// accepts only integer values.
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
            [param: MarshalAs(UnmanagedType.Struct)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// ResultsSaveFileName goes out as a BSTR, and a null string is passed as a null BSTR.
        /// </summary>
        [DispId(10)]
        string ResultsSaveFileName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(10)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In]
            set;
        }
        
        [DispId(11)]
        object ResultsValues
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(11)]
            [param: MarshalAs(UnmanagedType.Struct)]
            [param: In]
            set;
        }
        
        [DispId(12)]
        object ResultsOutputFields
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(12)]
            [param: MarshalAs(UnmanagedType.Struct)]
            [param: In]
            set;
        }
        /// <summary>
        /// Variables is split into get_Variables and set_Variables because a C# property has a
        /// single type, while here the getter returns a BSTR string and the setter takes a VARIANT.
        /// SpecialName and the get_/set_ prefixes match the COM property accessors. Both share one
        /// DispId, so IDispatch tells them apart by invoke kind.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809344)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Variables();
		/// <summary>
		/// Any value assignable to object can be passed here, whereas get_Variables is typed to
		/// return a string.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809344)]
        [SpecialName]
        void set_Variables([param: MarshalAs(UnmanagedType.Struct)][param: In] object pVal);
        
		/// <summary>
		/// CategoricalResponse reads and writes the same int type, so an ordinary property works.
		/// Both accessors carry the property's DispId so IDispatch routes get and set to the same
		/// member.
		/// </summary>
		[DispId(1610809346)]
        int CategoricalResponse {
	        [MethodImpl(MethodImplOptions.InternalCall)]
	        [DispId(1610809346)]
	        get; 
	        [MethodImpl(MethodImplOptions.InternalCall)]
	        [DispId(1610809346)]
	        [param: In]
	        set; 
        }
        /// <summary>
        /// Same split as Variables: string out, VARIANT in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809348)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ResponseCodes();
		[MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809348)]
        [SpecialName]
        void set_ResponseCodes([param: MarshalAs(UnmanagedType.Struct)][param: In] object pVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809350)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_FactorCodes();
		[MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809350)]
        [SpecialName]
        void set_FactorCodes([param: MarshalAs(UnmanagedType.Struct)][param: In] object pVal);
        
		/// <summary>
		/// Int settings such as MaxIterations are passed by value with no range check here. An
		/// out-of-range value reaches the COM object unchanged, and a failing HRESULT from it comes
		/// back as a COMException.
		/// </summary>
		[DispId(1610809352)]
        int MaxIterations {
	        [MethodImpl(MethodImplOptions.InternalCall)]
	        [DispId(1610809352)]
	        get; 
	        [MethodImpl(MethodImplOptions.InternalCall)]
	        [DispId(1610809352)]
	        [param: In]
	        set; 
        }
        
		/// <summary>
		/// Double settings travel as 8-byte floating-point values with no conversion, so NaN or
		/// infinity is passed through as is.
		/// </summary>
		[DispId(1610809354)]
        double EpsilonOfConvergence {
	        [MethodImpl(MethodImplOptions.InternalCall)]
	        [DispId(1610809354)]
	        get; 
	        [MethodImpl(MethodImplOptions.InternalCall)]
	        [DispId(1610809354)]
	        [param: In]
	        set; 
        }
        
		[DispId(1610809356)]
        int AutoFitByCrossValidation {
	        [MethodImpl(MethodImplOptions.InternalCall)]
	        [DispId(1610809356)]
	        get; 
	        [MethodImpl(MethodImplOptions.InternalCall)]
	        [DispId(1610809356)]
	        [param: In]
	        set; 
        }
        
		[DispId(1610809358)]
        int FixedNumberOfComponents {
	        [MethodImpl(MethodImplOptions.InternalCall)]
	        [DispId(1610809358)]
	        get; 
	        [MethodImpl(MethodImplOptions.InternalCall)]
	        [DispId(1610809358)]
	        [param: In]
	        set; 
        }
        
		[DispId(1610809360)]
        int NumberOfComponents {
	        [MethodImpl(MethodImplOptions.InternalCall)]
	        [DispId(1610809360)]
	        get; 
	        [MethodImpl(MethodImplOptions.InternalCall)]
	        [DispId(1610809360)]
	        [param: In]
	        set; 
        }
        
		[DispId(1610809362)]
        int MinEigenvalueLimit {
	        [MethodImpl(MethodImplOptions.InternalCall)]
	        [DispId(1610809362)]
	        get; 
	        [MethodImpl(MethodImplOptions.InternalCall)]
	        [DispId(1610809362)]
	        [param: In]
	        set; 
        }
        
		[DispId(1610809364)]
        double EigenvalueLimit {
	        [MethodImpl(MethodImplOptions.InternalCall)]
	        [DispId(1610809364)]
	        get; 
	        [MethodImpl(MethodImplOptions.InternalCall)]
	        [DispId(1610809364)]
	        [param: In]
	        set; 
        }
        
		[DispId(1610809366)]
        int VFoldCrossValidation {
	        [MethodImpl(MethodImplOptions.InternalCall)]
	        [DispId(1610809366)]
	        get; 
	        [MethodImpl(MethodImplOptions.InternalCall)]
	        [DispId(1610809366)]
	        [param: In]
	        set; 
        }
        
		[DispId(1610809368)]
        int CrossValidationOff {
	        [MethodImpl(MethodImplOptions.InternalCall)]
	        [DispId(1610809368)]
	        get; 
	        [MethodImpl(MethodImplOptions.InternalCall)]
	        [DispId(1610809368)]
	        [param: In]
	        set; 
        }
        
		[DispId(1610809370)]
        int NumberOfCrossValidationFolds {
	        [MethodImpl(MethodImplOptions.InternalCall)]
	        [DispId(1610809370)]
	        get; 
	        [MethodImpl(MethodImplOptions.InternalCall)]
	        [DispId(1610809370)]
	        [param: In]
	        set; 
        }
        
		[DispId(1610809372)]
        int RandomSeedOfCrossValidation {
	        [MethodImpl(MethodImplOptions.InternalCall)]
	        [DispId(1610809372)]
	        get; 
	        [MethodImpl(MethodImplOptions.InternalCall)]
	        [DispId(1610809372)]
	        [param: In]
	        set; 
        }
        
		/// <summary>
		/// The MinPercentage settings are doubles with no range enforced on the managed side, so a
		/// value such as 150.0 or -1.0 is forwarded unchanged.
		/// </summary>
		[DispId(1610809374)]
        double MinPercentageOfValidCases {
	        [MethodImpl(MethodImplOptions.InternalCall)]
	        [DispId(1610809374)]
	        get; 
	        [MethodImpl(MethodImplOptions.InternalCall)]
	        [DispId(1610809374)]
	        [param: In]
	        set; 
        }
        
		[DispId(1610809376)]
        double MinPercentageOfValidVars {
	        [MethodImpl(MethodImplOptions.InternalCall)]
	        [DispId(1610809376)]
	        get; 
	        [MethodImpl(MethodImplOptions.InternalCall)]
	        [DispId(1610809376)]
	        [param: In]
	        set; 
        }
        
		[DispId(1610809378)]
        int AutoRemoveVariables {
	        [MethodImpl(MethodImplOptions.InternalCall)]
	        [DispId(1610809378)]
	        get; 
	        [MethodImpl(MethodImplOptions.InternalCall)]
	        [DispId(1610809378)]
	        [param: In]
	        set; 
        }
        
		[DispId(1610809380)]
        int AutoRemoveCases {
	        [MethodImpl(MethodImplOptions.InternalCall)]
	        [DispId(1610809380)]
	        get; 
	        [MethodImpl(MethodImplOptions.InternalCall)]
	        [DispId(1610809380)]
	        [param: In]
	        set; 
        }
        
		[DispId(1610809382)]
        int ApplyMemoryLimit {
	        [MethodImpl(MethodImplOptions.InternalCall)]
	        [DispId(1610809382)]
	        get; 
	        [MethodImpl(MethodImplOptions.InternalCall)]
	        [DispId(1610809382)]
	        [param: In]
	        set; 
        }
        
		/// <summary>
		/// MemoryLimitInMB is a double, so fractional values such as 0.5 are representable at this
		/// boundary.
		/// </summary>
		[DispId(1610809384)]
        double MemoryLimitInMB {
	        [MethodImpl(MethodImplOptions.InternalCall)]
	        [DispId(1610809384)]
	        get; 
	        [MethodImpl(MethodImplOptions.InternalCall)]
	        [DispId(1610809384)]
	        [param: In]
	        set; 
        }
        
		[DispId(1610809386)]
        int DoNotScaleVariables {
	        [MethodImpl(MethodImplOptions.InternalCall)]
	        [DispId(1610809386)]
	        get; 
	        [MethodImpl(MethodImplOptions.InternalCall)]
	        [DispId(1610809386)]
	        [param: In]
	        set; 
        }
        
		[DispId(1610809388)]
        int UnitStandardDeviations {
	        [MethodImpl(MethodImplOptions.InternalCall)]
	        [DispId(1610809388)]
	        get; 
	        [MethodImpl(MethodImplOptions.InternalCall)]
	        [DispId(1610809388)]
	        [param: In]
	        set; 
        }
        
		[DispId(1610809390)]
        int UserDefinedStandardDeviations {
	        [MethodImpl(MethodImplOptions.InternalCall)]
	        [DispId(1610809390)]
	        get; 
	        [MethodImpl(MethodImplOptions.InternalCall)]
	        [DispId(1610809390)]
	        [param: In]
	        set; 
        }
        /// <summary>
        /// StandardDeviations uses the same string-out, VARIANT-in split as Variables.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809392)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_StandardDeviations();
		[MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809392)]
        [SpecialName]
        void set_StandardDeviations([param: MarshalAs(UnmanagedType.Struct)][param: In] object pVal);
        
		[DispId(1610809394)]
        int UsingVariableBlocks {
	        [MethodImpl(MethodImplOptions.InternalCall)]
	        [DispId(1610809394)]
	        get; 
	        [MethodImpl(MethodImplOptions.InternalCall)]
	        [DispId(1610809394)]
	        [param: In]
	        set; 
        }
        
		[DispId(1610809396)]
        int MaxNumberOfVariableBlocks {
	        [MethodImpl(MethodImplOptions.InternalCall)]
	        [DispId(1610809396)]
	        get; 
	        [MethodImpl(MethodImplOptions.InternalCall)]
	        [DispId(1610809396)]
	        [param: In]
	        set; 
        }
        /// <summary>
        /// VariableBlocks splits into get_ and set_ methods for the same reason, because its read
        /// and write types differ.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809398)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_VariableBlocks();
		[MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809398)]
        [SpecialName]
        void set_VariableBlocks([param: MarshalAs(UnmanagedType.Struct)][param: In] object pVal);
        
		[DispId(1610809400)]
        int UseAnalysisAndTestSample {
	        [MethodImpl(MethodImplOptions.InternalCall)]
	        [DispId(1610809400)]
	        get; 
	        [MethodImpl(MethodImplOptions.InternalCall)]
	        [DispId(1610809400)]
	        [param: In]
	        set; 
        }
        /// <summary>
        /// AnalysisAndTestSamples and CodeForLearningSample follow the same split. With no property
        /// metadata, C# offers no property syntax for them, so callers invoke the set_ and get_
        /// methods directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809402)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_AnalysisAndTestSamples();
		[MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809402)]
        [SpecialName]
        void set_AnalysisAndTestSamples([param: MarshalAs(UnmanagedType.Struct)][param: In] object pVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809404)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_CodeForLearningSample();
		[MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809404)]
        [SpecialName]
        void set_CodeForLearningSample([param: MarshalAs(UnmanagedType.Struct)][param: In] object pVal);
        
		/// <summary>
		/// Unlike the other int settings, CrossValidationSamplingLikeSIMCA has a setter only, so
		/// its current value cannot be read through this interface.
		/// </summary>
		[DispId(1610809406)]
        int CrossValidationSamplingLikeSIMCA {
	        [MethodImpl(MethodImplOptions.InternalCall)]
	        [DispId(1610809406)]
	        [param: In]
	        set; 
        }
    }
}
