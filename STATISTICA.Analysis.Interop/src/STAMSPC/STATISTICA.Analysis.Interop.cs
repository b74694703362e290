#pragma warning disable 1591

namespace STAMSPC
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// BMPLSStartup
    /// </summary>
    [Guid("C9E2C33D-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    [DefaultMember("Name")]
    public interface BMPLSStartup : StaAnalysisDialog
    {
        /// <summary>
        /// DispId 0 is the standard IDispatch "value" id, and DefaultMember("Name") matches it, so
        /// a late-bound client that reads the object as a plain value receives this string.
        /// </summary>
        [DispId(0)]
        string Name
        {
            // The accessor repeats the property's DispId. Both must agree, or late-bound and
            // early-bound callers would reach different members.
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Marshaled as IDispatch, the result arrives as a late-bound object. Callers must cast it
        /// to a known interface or use reflection or dynamic to call into it.
        /// </summary>
        [DispId(1)]
        object Application
        {
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Like Application, this yields an untyped dispatch object, and this interface gives no
        /// type for it.
        /// </summary>
        [DispId(2)]
        object Parent
        {
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// PreserveSig is not set, so a failing HRESULT from the object surfaces as a COMException.
        /// The int is the object's own return value, not the HRESULT.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int OK();

        /// <summary>
        /// Cancel returns nothing, so any failure from it reaches the caller only as an exception.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Cancel();

        /// <summary>
        /// This property and the other Results members up to ResultsOutputFields are write-only, so
        /// a value cannot be read back through this interface. MarshalAs Struct sends the object as
        /// a VARIANT, so a string, a number or an array can be passed, and the runtime chooses the
        /// VARIANT type from the runtime type of the value.
        /// </summary>
        [DispId(5)]
        object ResultsSelection
        {
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(6)]
        object ResultsSelectionOption
        {
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(7)]
        object ResultsVariables
        {
            [DispId(7)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Without MarshalAs, the int goes across as a plain 32-bit integer rather than wrapped in
        /// a VARIANT.
        /// </summary>
        [DispId(8)]
        int ResultsOption
        {
            [DispId(8)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(9)]
        object ResultsCodes
        {
            [DispId(9)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// The string is sent as a BSTR that the marshaler allocates for the call.
        /// </summary>
        [DispId(10)]
        string ResultsSaveFileName
        {
            [DispId(10)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(11)]
        object ResultsValues
        {
            [DispId(11)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(12)]
        object ResultsOutputFields
        {
            [DispId(12)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// This is a method pair rather than a property because the getter returns a BSTR while the
        /// setter accepts a VARIANT. A C# property needs one type for both accessors. SpecialName
        /// and the shared DispId keep the pair bound to the same COM property, and C# code calls
        /// them as methods.
        /// </summary>
        [DispId(1610809344)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        string get_Variables();

        /// <summary>
        /// The setter takes object, so passing a string gives a VT_BSTR VARIANT. The getter still
        /// returns only a string.
        /// </summary>
        [DispId(1610809344)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_Variables([In] [MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// From here on, each property's getter and setter share one DispId, and successive
        /// properties step the id by two. These ids come from the object's type library, and
        /// IDispatch callers locate members by them, so none may be renumbered.
        /// </summary>
        [DispId(1610809346)]
        int StackedData
        {
            [DispId(1610809346)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809346)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// FactorCodes, BatchCodes and TimeCodes repeat the Variables pattern: a BSTR getter paired
        /// with a VARIANT setter, declared as methods.
        /// </summary>
        [DispId(1610809348)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        string get_FactorCodes();

        [DispId(1610809348)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_FactorCodes([In] [MarshalAs(UnmanagedType.Struct)] object pVal);

        [DispId(1610809350)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        string get_BatchCodes();

        [DispId(1610809350)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_BatchCodes([In] [MarshalAs(UnmanagedType.Struct)] object pVal);

        [DispId(1610809352)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        string get_TimeCodes();

        [DispId(1610809352)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_TimeCodes([In] [MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// Read/write scalars from here to the end pass by value with no MarshalAs. An int is a
        /// 32-bit integer, and a double is an 8-byte floating-point value.
        /// </summary>
        [DispId(1610809354)]
        int MaxIterations
        {
            [DispId(1610809354)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809354)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Being a double, this accepts fractional values that the int-typed options cannot carry.
        /// </summary>
        [DispId(1610809356)]
        double EpsilonOfConvergence
        {
            [DispId(1610809356)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809356)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// This and the other int-typed switches below accept any int. The interface itself
        /// enforces no range, so checking is left to the COM object.
        /// </summary>
        [DispId(1610809358)]
        int AutoFitByCrossValidation
        {
            [DispId(1610809358)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809358)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(1610809360)]
        int FixedNumberOfComponents
        {
            [DispId(1610809360)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809360)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(1610809362)]
        int NumberOfComponents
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
        int MinEigenvalueLimit
        {
            [DispId(1610809364)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809364)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// This pairs with the int MinEigenvalueLimit above but has its own DispId and slot, so
        /// setting one does not touch the other through this interface.
        /// </summary>
        [DispId(1610809366)]
        double EigenvalueLimit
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
        int VFoldCrossValidation
        {
            [DispId(1610809368)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809368)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(1610809370)]
        int CrossValidationOff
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
        int NumberOfCrossValidationFolds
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
        /// The seed passes unchanged as a 32-bit integer, so negative values reach the object as
        /// given.
        /// </summary>
        [DispId(1610809374)]
        int RandomSeedOfCrossValidation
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
        double MinPercentageOfValidCases
        {
            [DispId(1610809376)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809376)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Both MinPercentage properties are doubles. Whether the object expects fractions or whole
        /// percentages cannot be seen here.
        /// </summary>
        [DispId(1610809378)]
        double MinPercentageOfValidVars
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
        int ApplyMemoryLimit
        {
            [DispId(1610809380)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809380)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// This double is separate from the int ApplyMemoryLimit above. Each has its own slot and
        /// DispId.
        /// </summary>
        [DispId(1610809382)]
        double MemoryLimitInMB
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
        int DoNotScaleVariables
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
        int UnitStandardDeviations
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
        int IsRawData
        {
            [DispId(1610809388)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809388)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// As the last member, this holds the final vtable slot. A new member placed after it
        /// leaves every existing slot where it is, but any member placed earlier shifts this one.
        /// </summary>
        [DispId(1610809390)]
        int NumberOfTimeIntervals
        {
            [DispId(1610809390)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809390)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
    }
}

#pragma warning restore 1591
