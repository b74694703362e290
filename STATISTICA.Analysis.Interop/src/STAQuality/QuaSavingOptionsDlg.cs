/*
 * Exposes the option settings of a native COM dialog object to managed code as seven integer
 * properties. A caller casts a COM object to this interface and then gets or sets each value. The
 * runtime forwards every accessor call to the native object, so nothing is cached on the managed
 * side, and each read and write reaches the native object directly.
 */
namespace STAQuality
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid must equal the native interface id, because the runtime queries for it when a COM
    /// object is cast to this type. FDual with FDispatchable makes the members callable both
    /// through the vtable and through IDispatch. In a ComImport interface the declaration order
    /// fixes the vtable slots, so moving or inserting a member would route calls to the wrong
    /// native method.
    /// </summary>
    [Guid("C9E2C24B-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)), ComImport]
    public interface QuaSavingOptionsDlg
    {
        /// <summary>
        /// The getter and setter share one DispId, which is how IDispatch pairs a property get with
        /// its put. Late-bound callers invoke by this id, so it must match the native type library.
        /// </summary>
        [DispId(0x60013000)]
        int SpecificationsForXBarChartCenterLine { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60013000)]
                                                   get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60013000)]
                                                   [param: In]
                                                   set; }

        [DispId(0x60013002)]
        int SpecificationsForRSChartCenterLine { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60013002)]
                                                 get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60013002)]
                                                 [param: In]
                                                 set; }

        [DispId(0x60013004)]
        int SpecificationsForShortRunCharts { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60013004)]
                                              get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60013004)]
                                              [param: In]
                                              set; }

        [DispId(0x60013006)]
        int OptionsForControlCharts { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60013006)]
                                      get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60013006)]
                                      [param: In]
                                      set; }

        [DispId(0x60013008)]
        int OptionsForRunsTests { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60013008)]
                                  get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60013008)]
                                  [param: In]
                                  set; }

        [DispId(0x6001300a)]
        int SpecificationsForProcessCapability { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6001300a)]
                                                 get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6001300a)]
                                                 [param: In]
                                                 set; }

        [DispId(0x6001300c)]
        int TypeAndOnScreenLocationOfResults { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6001300c)]
                                               get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6001300c)]
                                               [param: In]
                                               set; }
    }
}
