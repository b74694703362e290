/*
 * Declares the managed view of a COM object's dual interface, so .NET code can call it either
 * through its vtable or late-bound by DISPID through IDispatch. There is no managed
 * implementation; the runtime forwards each member to the underlying COM object, so all state
 * lives on that object. Callers can read identity members, call OK or Cancel, set the write-only
 * Results* values, and read and write the string, int and double settings that use DISPIDs from
 * 0x60030000 upward. Declaration order matters: a ComImport interface's vtable layout comes from
 * the members declared here, so moving, inserting or removing one shifts every later slot and
 * breaks early-bound calls.
 */
namespace STAMSPC {
    /// <summary>
    /// ComImport plus the Guid make the runtime treat this type as a COM interface and use the Guid
    /// as the IID in QueryInterface. Casting a COM object to this type therefore succeeds only if
    /// the object answers to that IID, and otherwise throws InvalidCastException. FDual with
    /// FDispatchable marks it as usable both through the vtable and through IDispatch.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("C9E2C339-3D45-11D4-9FF4-00C04FA0D540")]
    [System.Reflection.DefaultMember("Name")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface TMPCAStartup : STAMSPC.StaAnalysisDialog {
        /// <summary>
        /// DISPID 0 is DISPID_VALUE, the default member for late-bound callers, and it matches the
        /// DefaultMember("Name") attribute on the interface. A late-bound read of the object itself
        /// with no member name therefore resolves to this getter. The BSTR result arrives as a
        /// managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispId((int)(0x0))]
        string Name {
            // Getter only, so Name cannot be assigned through this interface. As with every member
            // here that lacks PreserveSig, a failing HRESULT from the COM call is raised as an
            // exception rather than returned.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId((int)(0x0))]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Marshaled as IDispatch and typed as object. The caller gets a runtime callable wrapper
        /// that it must either cast to a known COM interface or use late-bound, for example through
        /// dynamic.
        /// </summary>
        [System.Runtime.InteropServices.DispId((int)(0x1))]
        object Application {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId((int)(0x1))]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Same marshaling as Application. The wrapper returned is a separate COM reference, and
        /// the shown code does not tie its lifetime to this object.
        /// </summary>
        [System.Runtime.InteropServices.DispId((int)(0x2))]
        object Parent {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId((int)(0x2))]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Returns the COM method's 32-bit int result unchanged and does not convert it to bool. A
        /// failed HRESULT surfaces as a COMException, not as a return value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId((int)(0x3))]
        int OK();

        /// <summary>
        /// Has no result. Errors from the COM side arrive only as exceptions, because the method's
        /// HRESULT is translated by the runtime.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId((int)(0x4))]
        void Cancel();

        /// <summary>
        /// This property is write-only, so a value set here cannot be read back through this
        /// interface. UnmanagedType.Struct on an object parameter marshals it as a VARIANT. A
        /// string, number or array can be passed, and null becomes VT_EMPTY.
        /// </summary>
        [System.Runtime.InteropServices.DispId((int)(0x5))]
        object ResultsSelection {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId((int)(0x5))]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Also a write-only VARIANT. Its type is chosen at run time from whatever managed object
        /// the caller passes, so a wrong kind of value is caught only by the COM object, if at all.
        /// </summary>
        [System.Runtime.InteropServices.DispId((int)(0x6))]
        object ResultsSelectionOption {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId((int)(0x6))]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Write-only VARIANT, like the other Results* setters. Passing a managed array produces a
        /// SAFEARRAY inside the VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispId((int)(0x7))]
        object ResultsVariables {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId((int)(0x7))]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Unlike the neighbouring Results* setters, this one takes a plain 32-bit int instead of a
        /// VARIANT. Only integer values can be passed, and no VARIANT type conversion takes place.
        /// </summary>
        [System.Runtime.InteropServices.DispId((int)(0x8))]
        int ResultsOption {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId((int)(0x8))]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Write-only VARIANT. As with every Results* member from 0x5 to 0xb, there is no getter,
        /// so code cannot check what was last assigned.
        /// </summary>
        [System.Runtime.InteropServices.DispId((int)(0x9))]
        object ResultsCodes {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId((int)(0x9))]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Marshaled as a BSTR, so only strings are accepted. A null string is passed as a null
        /// BSTR rather than as VT_EMPTY.
        /// </summary>
        [System.Runtime.InteropServices.DispId((int)(0xa))]
        string ResultsSaveFileName {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId((int)(0xa))]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Write-only VARIANT, the same marshaling as ResultsValues' neighbours.
        /// </summary>
        [System.Runtime.InteropServices.DispId((int)(0xb))]
        object ResultsValues {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId((int)(0xb))]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Last of the low-numbered DISPIDs. The members after it start a separate range at
        /// 0x60030000.
        /// </summary>
        [System.Runtime.InteropServices.DispId((int)(0xc))]
        object ResultsOutputFields {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId((int)(0xc))]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// The getter returns a BSTR, but the matching setter takes a VARIANT. A C# property cannot
        /// have two different types, so both accessors are declared as SpecialName methods sharing
        /// DISPID 0x60030000, and C# code must call get_Variables and set_Variables directly. A
        /// value written as an array or number is read back as a string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId((int)(0x60030000))]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_Variables();

        /// <summary>
        /// Shares DISPID 0x60030000 with get_Variables, so late-bound callers see one property. The
        /// object argument is marshaled as a VARIANT, and null arrives as VT_EMPTY.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId((int)(0x60030000))]
        void set_Variables([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.In] object pVal);

        /// <summary>
        /// Same getter and setter split as Variables, at DISPID 0x60030002. The ID is two above
        /// Variables because each property in this range reserves two consecutive numbers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId((int)(0x60030002))]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_FactorCodes();

        /// <summary>
        /// VARIANT setter paired with get_FactorCodes. Both must keep the same DISPID, or
        /// late-bound property access splits into two unrelated members.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId((int)(0x60030002))]
        void set_FactorCodes([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.In] object pVal);

        /// <summary>
        /// BSTR getter at 0x60030004, following the same pattern as Variables and FactorCodes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId((int)(0x60030004))]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_BatchCodes();

        /// <summary>
        /// VARIANT setter for BatchCodes. The input type is wider than the string the getter
        /// returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId((int)(0x60030004))]
        void set_BatchCodes([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.In] object pVal);

        /// <summary>
        /// BSTR getter at 0x60030006, the last of the four properties with split string and VARIANT
        /// accessors.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId((int)(0x60030006))]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_TimeCodes();

        /// <summary>
        /// VARIANT setter for TimeCodes, sharing 0x60030006 with its getter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId((int)(0x60030006))]
        void set_TimeCodes([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.In] object pVal);

        /// <summary>
        /// From here on, each setting is an ordinary read-write property whose getter and setter
        /// carry the property's DISPID. The IDs rise by two, from 0x60030008 to 0x60030030. In
        /// total the range from 0x60030000 to 0x60030030 gives 25 properties, counting the four
        /// split ones above.
        /// </summary>
        [System.Runtime.InteropServices.DispId((int)(0x60030008))]
        int StackedData {
            // Typed int, so the value travels as a 32-bit integer with no VARIANT_BOOL conversion.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId((int)(0x60030008))]
            get;
            // The setter takes the same int. Any range check happens only inside the COM object.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId((int)(0x60030008))]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Late-bound lookup of MaxIterations yields DISPID 0x6003000a, which is 0x60030000
        /// (1610809344) plus 10, giving 1610809354.
        /// </summary>
        [System.Runtime.InteropServices.DispId((int)(0x6003000a))]
        int MaxIterations {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId((int)(0x6003000a))]
            get;
            // Accepts any 32-bit int. Nothing in this declaration rejects zero or negative values.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId((int)(0x6003000a))]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Marshaled as an 8-byte double in both directions, with no scaling.
        /// </summary>
        [System.Runtime.InteropServices.DispId((int)(0x6003000c))]
        double EpsilonOfConvergence {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId((int)(0x6003000c))]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId((int)(0x6003000c))]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Int-typed, like the other flag-named settings in this range. Values other than 0 and 1
        /// pass through unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispId((int)(0x6003000e))]
        int AutoFitByCrossValidation {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId((int)(0x6003000e))]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId((int)(0x6003000e))]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Int property at 0x60030010, read and written through the same DISPID.
        /// </summary>
        [System.Runtime.InteropServices.DispId((int)(0x60030010))]
        int FixedNumberOfComponents {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId((int)(0x60030010))]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId((int)(0x60030010))]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Int property at 0x60030012. Its getter and setter share one ID, so late-bound reads and
        /// writes reach the same member.
        /// </summary>
        [System.Runtime.InteropServices.DispId((int)(0x60030012))]
        int NumberOfComponents {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId((int)(0x60030012))]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId((int)(0x60030012))]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Int-typed, while EigenvalueLimit, which follows, is a double. Mixing them up in a
        /// late-bound call leaves the conversion to IDispatch::Invoke.
        /// </summary>
        [System.Runtime.InteropServices.DispId((int)(0x60030014))]
        int MinEigenvalueLimit {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId((int)(0x60030014))]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId((int)(0x60030014))]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Double property at 0x60030016.
        /// </summary>
        [System.Runtime.InteropServices.DispId((int)(0x60030016))]
        double EigenvalueLimit {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId((int)(0x60030016))]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId((int)(0x60030016))]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Int property at 0x60030018.
        /// </summary>
        [System.Runtime.InteropServices.DispId((int)(0x60030018))]
        int VFoldCrossValidation {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId((int)(0x60030018))]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId((int)(0x60030018))]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Int property at 0x6003001a.
        /// </summary>
        [System.Runtime.InteropServices.DispId((int)(0x6003001a))]
        int KrzanowskiCrossValidation {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId((int)(0x6003001a))]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId((int)(0x6003001a))]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Int property at 0x6003001c. It is a separate member from the two cross-validation ints
        /// before it, and this declaration does not link them.
        /// </summary>
        [System.Runtime.InteropServices.DispId((int)(0x6003001c))]
        int CrossValidationOff {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId((int)(0x6003001c))]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId((int)(0x6003001c))]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Int property at 0x6003001e. Any limit on the number of folds is enforced only by the COM
        /// object.
        /// </summary>
        [System.Runtime.InteropServices.DispId((int)(0x6003001e))]
        int NumberOfCrossValidationFolds {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId((int)(0x6003001e))]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId((int)(0x6003001e))]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Int property at 0x60030020. The full signed 32-bit range can be passed.
        /// </summary>
        [System.Runtime.InteropServices.DispId((int)(0x60030020))]
        int RandomSeedOfCrossValidation {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId((int)(0x60030020))]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId((int)(0x60030020))]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Double property at 0x60030022. The declaration does not restrict the value to 0 through
        /// 100.
        /// </summary>
        [System.Runtime.InteropServices.DispId((int)(0x60030022))]
        double MinPercentageOfValidCases {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId((int)(0x60030022))]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId((int)(0x60030022))]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Double property at 0x60030024, with the same marshaling as MinPercentageOfValidCases.
        /// </summary>
        [System.Runtime.InteropServices.DispId((int)(0x60030024))]
        double MinPercentageOfValidVars {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId((int)(0x60030024))]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId((int)(0x60030024))]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Int property at 0x60030026, separate from the double MemoryLimitInMB that follows.
        /// </summary>
        [System.Runtime.InteropServices.DispId((int)(0x60030026))]
        int ApplyMemoryLimit {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId((int)(0x60030026))]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId((int)(0x60030026))]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Double property at 0x60030028, passed as an 8-byte float.
        /// </summary>
        [System.Runtime.InteropServices.DispId((int)(0x60030028))]
        double MemoryLimitInMB {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId((int)(0x60030028))]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId((int)(0x60030028))]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Int property at 0x6003002a.
        /// </summary>
        [System.Runtime.InteropServices.DispId((int)(0x6003002a))]
        int DoNotScaleVariables {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId((int)(0x6003002a))]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId((int)(0x6003002a))]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Int property at 0x6003002c.
        /// </summary>
        [System.Runtime.InteropServices.DispId((int)(0x6003002c))]
        int UnitStandardDeviations {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId((int)(0x6003002c))]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId((int)(0x6003002c))]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Int property at 0x6003002e. It is an int rather than a bool, so the COM side receives
        /// the exact integer written.
        /// </summary>
        [System.Runtime.InteropServices.DispId((int)(0x6003002e))]
        int IsRawData {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId((int)(0x6003002e))]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId((int)(0x6003002e))]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Last property, at DISPID 0x60030030. A member added after it would take the next vtable
        /// slot, and by the step-of-two pattern it would take ID 0x60030032.
        /// </summary>
        [System.Runtime.InteropServices.DispId((int)(0x60030030))]
        int NumberOfTimeIntervals {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId((int)(0x60030030))]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId((int)(0x60030030))]
            [param: System.Runtime.InteropServices.In]
            set;
        }
    }
}
