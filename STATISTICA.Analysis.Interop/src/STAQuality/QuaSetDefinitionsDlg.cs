/*
 * Lets managed code read and write a native dialog's definition settings, with every call
 * forwarded by the runtime and no value held on the managed side. There are two kinds of members.
 * Named text settings are split into explicit get_/set_ methods, where the getter returns a string
 * and the setter takes any object marshaled as a VARIANT. Integer settings are ordinary
 * properties. The members form an X-chart family, then four specification members, then an
 * RS-chart family that matches the X family in every member except sigma, and finally eight
 * integer DoNotComputeDefault switches.
 */
namespace STAQuality
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// A ComImport dual interface maps its members to vtable slots in declaration order, after the
    /// IUnknown and IDispatch slots. The interleaving of get_/set_ pairs and properties below must
    /// therefore be kept exactly. The Guid must match the native interface id, or casting a COM
    /// object to this type fails.
    /// </summary>
    [Guid("C9E2C24E-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)), ComImport]
    public interface QuaSetDefinitionsDlg
    {
        /// <summary>
        /// The BStr return lets the marshaler turn the native BSTR into a managed string and
        /// release the native copy. Because this is a SpecialName method with no C# property around
        /// it, callers call get_ and set_ directly.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60013000), SpecialName]
        string get_VariableWithXCenterLineValues();

        /// <summary>
        /// The setter takes object while the getter returns string, a pairing a single C# property
        /// cannot express, hence the split into two methods. UnmanagedType.Struct on an object
        /// parameter marshals it as a VARIANT, so a managed string arrives as VT_BSTR and other
        /// values keep their own variant type.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60013000)]
        void set_VariableWithXCenterLineValues([In, MarshalAs(UnmanagedType.Struct)]
                                               object pVal);

        /// <summary>
        /// Shares DispId 0x60013002 with the setter below, so a late-bound caller reads it with a
        /// property-get on that id and writes it with a property-put on the same id.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60013002)]
        string get_VariableWithXSigmaValues();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60013002), SpecialName]
        void set_VariableWithXSigmaValues([In, MarshalAs(UnmanagedType.Struct)]
                                          object pVal);

        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60013004)]
        string get_VariableWithXLCLValues();

        [SpecialName, DispId(0x60013004), MethodImpl(MethodImplOptions.InternalCall)]
        void set_VariableWithXLCLValues([In, MarshalAs(UnmanagedType.Struct)]
                                        object pVal);

        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName, DispId(0x60013006), MethodImpl(MethodImplOptions.InternalCall)]
        string get_VariableWithXUCLValues();

        [SpecialName, DispId(0x60013006), MethodImpl(MethodImplOptions.InternalCall)]
        void set_VariableWithXUCLValues([In, MarshalAs(UnmanagedType.Struct)]
                                        object pVal);

        /// <summary>
        /// A plain integer property, passed unchanged in both directions. [param: In] only marks
        /// the value as going in, which an int passed by value already does.
        /// </summary>
        [DispId(0x60013008)]
        int ConstantMultiplierControlLimitForX { [DispId(0x60013008), MethodImpl(MethodImplOptions.InternalCall)]
                                                 get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60013008)]
                                                 [param: In]
                                                 set; }

        [DispId(0x6001300a)]
        int pValueControlLimitForX { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6001300a)]
                                     get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6001300a)]
                                     [param: In]
                                     set; }

        [DispId(0x6001300c)]
        int ConstantValueControlLimitForX { [DispId(0x6001300c), MethodImpl(MethodImplOptions.InternalCall)]
                                            get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6001300c)]
                                            [param: In]
                                            set; }

        /// <summary>
        /// The X warning-limit text members come after the three integer control-limit members
        /// rather than beside the other text members. This order mirrors the native slots and must
        /// stay.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(0x6001300e)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_VariableWithXLWLValues();

        [DispId(0x6001300e), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        void set_VariableWithXLWLValues([In, MarshalAs(UnmanagedType.Struct)]
                                        object pVal);

        [DispId(0x60013010), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_VariableWithXUWLValues();

        [DispId(0x60013010), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_VariableWithXUWLValues([In, MarshalAs(UnmanagedType.Struct)]
                                        object pVal);

        [DispId(0x60013012)]
        int ConstantMultiplierWarningLimitForX { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60013012)]
                                                 get; [DispId(0x60013012), MethodImpl(MethodImplOptions.InternalCall)]
                                                 [param: In]
                                                 set; }

        [DispId(0x60013014)]
        int pValueWarningLimitForX { [DispId(0x60013014), MethodImpl(MethodImplOptions.InternalCall)]
                                     get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60013014)]
                                     [param: In]
                                     set; }

        [DispId(0x60013016)]
        int ConstantValueWarningLimitForX { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60013016)]
                                            get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60013016)]
                                            [param: In]
                                            set; }

        /// <summary>
        /// The LSL, nominal, USL and delta members that follow belong to neither chart family and
        /// sit between the X and RS groups.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60013018)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_VariableWithLSLValues();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60013018), SpecialName]
        void set_VariableWithLSLValues([In, MarshalAs(UnmanagedType.Struct)]
                                       object pVal);

        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName, DispId(0x6001301a), MethodImpl(MethodImplOptions.InternalCall)]
        string get_VariableWithNominalValues();

        [SpecialName, DispId(0x6001301a), MethodImpl(MethodImplOptions.InternalCall)]
        void set_VariableWithNominalValues([In, MarshalAs(UnmanagedType.Struct)]
                                           object pVal);

        [DispId(0x6001301c), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_VariableWithUSLValues();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6001301c), SpecialName]
        void set_VariableWithUSLValues([In, MarshalAs(UnmanagedType.Struct)]
                                       object pVal);

        [SpecialName, DispId(0x6001301e), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_VariableWithDeltaForSpecsValues();

        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(0x6001301e)]
        void set_VariableWithDeltaForSpecsValues([In, MarshalAs(UnmanagedType.Struct)]
                                                 object pVal);

        /// <summary>
        /// The RS family starts here and has no sigma member, so its ids do not keep one fixed
        /// offset from their X twins. For example, X center line is 0x60013000 and RS center line
        /// is 0x60013020, an offset of 0x20, but X LCL is 0x60013004 and RS LCL is 0x60013022, an
        /// offset of 0x1E.
        /// </summary>
        [DispId(0x60013020), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_VariableWithRSCenterLineValues();

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60013020)]
        void set_VariableWithRSCenterLineValues([In, MarshalAs(UnmanagedType.Struct)]
                                                object pVal);

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60013022)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_VariableWithRSLCLValues();

        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(0x60013022)]
        void set_VariableWithRSLCLValues([In, MarshalAs(UnmanagedType.Struct)]
                                         object pVal);

        [DispId(0x60013024), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_VariableWithRSUCLValues();

        [DispId(0x60013024), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_VariableWithRSUCLValues([In, MarshalAs(UnmanagedType.Struct)]
                                         object pVal);

        /// <summary>
        /// The RS integer control-limit members repeat the X ones (multiplier, p-value, constant)
        /// in the same order.
        /// </summary>
        [DispId(0x60013026)]
        int ConstantMultiplierControlLimitForRS { [DispId(0x60013026), MethodImpl(MethodImplOptions.InternalCall)]
                                                  get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60013026)]
                                                  [param: In]
                                                  set; }

        [DispId(0x60013028)]
        int pValueControlLimitForRS { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60013028)]
                                      get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60013028)]
                                      [param: In]
                                      set; }

        [DispId(0x6001302a)]
        int ConstantValueControlLimitForRS { [DispId(0x6001302a), MethodImpl(MethodImplOptions.InternalCall)]
                                             get; [DispId(0x6001302a), MethodImpl(MethodImplOptions.InternalCall)]
                                             [param: In]
                                             set; }

        /// <summary>
        /// The RS warning-limit text members again follow the RS control-limit integers, matching
        /// the layout of the X family.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6001302c), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_VariableWithRSLWLValues();

        [DispId(0x6001302c), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_VariableWithRSLWLValues([In, MarshalAs(UnmanagedType.Struct)]
                                         object pVal);

        [DispId(0x6001302e), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_VariableWithRSUWLValues();

        [SpecialName, DispId(0x6001302e), MethodImpl(MethodImplOptions.InternalCall)]
        void set_VariableWithRSUWLValues([In, MarshalAs(UnmanagedType.Struct)]
                                         object pVal);

        [DispId(0x60013030)]
        int ConstantMultiplierWarningLimitForRS { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60013030)]
                                                  get; [DispId(0x60013030), MethodImpl(MethodImplOptions.InternalCall)]
                                                  [param: In]
                                                  set; }

        [DispId(0x60013032)]
        int pValueWarningLimitForRS { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60013032)]
                                      get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60013032)]
                                      [param: In]
                                      set; }

        [DispId(0x60013034)]
        int ConstantValueWarningLimitForRS { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60013034)]
                                             get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60013034)]
                                             [param: In]
                                             set; }

        /// <summary>
        /// The eight DoNotComputeDefault members are plain integer properties with ids 0x60013036
        /// through 0x60013044, four ending in X and four in R. Nothing here checks the value range,
        /// so the native object alone decides which values it accepts.
        /// </summary>
        [DispId(0x60013036)]
        int DoNotComputeDefaultLCLX { [DispId(0x60013036), MethodImpl(MethodImplOptions.InternalCall)]
                                      get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60013036)]
                                      [param: In]
                                      set; }

        [DispId(0x60013038)]
        int DoNotComputeDefaultUCLX { [DispId(0x60013038), MethodImpl(MethodImplOptions.InternalCall)]
                                      get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60013038)]
                                      [param: In]
                                      set; }

        [DispId(0x6001303a)]
        int DoNotComputeDefaultLWLX { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6001303a)]
                                      get; [DispId(0x6001303a), MethodImpl(MethodImplOptions.InternalCall)]
                                      [param: In]
                                      set; }

        [DispId(0x6001303c)]
        int DoNotComputeDefaultUWLX { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6001303c)]
                                      get; [DispId(0x6001303c), MethodImpl(MethodImplOptions.InternalCall)]
                                      [param: In]
                                      set; }

        [DispId(0x6001303e)]
        int DoNotComputeDefaultLCLR { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6001303e)]
                                      get; [DispId(0x6001303e), MethodImpl(MethodImplOptions.InternalCall)]
                                      [param: In]
                                      set; }

        [DispId(0x60013040)]
        int DoNotComputeDefaultUCLR { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60013040)]
                                      get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60013040)]
                                      [param: In]
                                      set; }

        [DispId(0x60013042)]
        int DoNotComputeDefaultLWLR { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60013042)]
                                      get; [DispId(0x60013042), MethodImpl(MethodImplOptions.InternalCall)]
                                      [param: In]
                                      set; }

        /// <summary>
        /// This is the last slot in the vtable, so any new member must go after it to keep every
        /// earlier slot in place.
        /// </summary>
        [DispId(0x60013044)]
        int DoNotComputeDefaultUWLR { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60013044)]
                                      get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60013044)]
                                      [param: In]
                                      set; }
    }
}
