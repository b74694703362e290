/*
 * Declares the COM dual interface for a goodness-of-fit analysis dialog, which extends the common
 * dialog interface declared alongside it. Every member is an InternalCall stub, so the runtime
 * forwards each call to the unmanaged object, either through the vtable or through IDispatch by
 * DispId. The interface first repeats every base member, then adds the analysis settings. These
 * are int properties plus one Variables setting that is split into separate getter and setter
 * methods.
 */
namespace STAGoodnessOfFit
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), DefaultMember("Name"), Guid("C9E2C2E5-3D45-11D4-9FF4-00C04FA0D540")]
    public interface GOFStartup : StaAnalysisDialog
    {
        /// <summary>
        /// A .NET COM interface's vtable holds only the members declared on that interface itself.
        /// The base members are therefore repeated here with new, in the base order and with
        /// DispIds 0 through 12, so the slots line up with the unmanaged layout before the analysis
        /// members begin.
        /// </summary>
        [DispId(0)]
        new string Name { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(1)]
        new object Application { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(2)]
        new object Parent { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// OK returns an int and Cancel returns nothing. Both are forwarded to the COM object by
        /// the runtime, so there is no managed body to change.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        new int OK();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        new void Cancel();

        /// <summary>
        /// These write-only output settings mirror the base interface exactly, slot for slot.
        /// </summary>
        [DispId(5)]
        new object ResultsSelection { [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        /// <summary>
        /// Object values passed to these setters are marshalled as VARIANT, so a string, number or
        /// array can be assigned. ResultsOption takes a plain int and ResultsSaveFileName a BSTR.
        /// </summary>
        [DispId(6)]
        new object ResultsSelectionOption { [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(7)]
        new object ResultsVariables { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(8)]
        new int ResultsOption { [DispId(8), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(9)]
        new object ResultsCodes { [DispId(9), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(10)]
        new string ResultsSaveFileName { [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(11)]
        new object ResultsValues { [DispId(11), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(12)]
        new object ResultsOutputFields { [DispId(12), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }

        /// <summary>
        /// The analysis-specific members start here. Each get/set pair shares one DispId, and
        /// successive members step the id by two (0x60030000, 0x60030002, and so on). Late-bound
        /// callers find members by these ids, so they must match the COM object's type library.
        /// </summary>
        [DispId(0x60030000)]
        int WeightedMoments
        {
            [DispId(0x60030000), MethodImpl(MethodImplOptions.InternalCall)] get;
            [DispId(0x60030000), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set;
        }
        /// <summary>
        /// Getter for the same DispId as set_Variables.
        /// </summary>
        [DispId(0x60030002), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Variables();
        /// <summary>
        /// Variables is split into two SpecialName methods rather than a C# property. Its getter
        /// returns a BSTR string while its setter takes a VARIANT object, and a C# property needs
        /// one type for both accessors. Callers therefore call get_Variables() and
        /// set_Variables(...) directly.
        /// </summary>
        [DispId(0x60030002), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        void set_Variables([In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// This and the following settings are int get/set pairs with no extra marshalling. The
        /// meaning of each value is defined by the COM object, not by this declaration.
        /// </summary>
        [DispId(0x60030004)]
        int VariableTypeContinuous
        {
            [DispId(0x60030004), MethodImpl(MethodImplOptions.InternalCall)] get;
            [DispId(0x60030004), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set;
        }
        [DispId(0x60030006)]
        int VariableTypeCategorical
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)] get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)] [param: In] set;
        }
        [DispId(0x60030008)]
        int LeastSquaresDeviationLSD
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030008)] get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030008)] [param: In] set;
        }
        [DispId(0x6003000A)]
        int AverageDeviation
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000A)] get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000A)] [param: In] set;
        }
        [DispId(0x6003000C)]
        int RelativeSquaredError
        {
            [DispId(0x6003000C), MethodImpl(MethodImplOptions.InternalCall)] get;
            [DispId(0x6003000C), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set;
        }
        [DispId(0x6003000E)]
        int RelativeAbsoluteError
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000E)] get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000E)] [param: In] set;
        }
        [DispId(0x60030010)]
        int CorrelationCoefficient
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030010)] get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030010)] [param: In] set;
        }
        [DispId(0x60030012)]
        int ChiSquare
        {
            [DispId(0x60030012), MethodImpl(MethodImplOptions.InternalCall)] get;
            [DispId(0x60030012), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set;
        }
        [DispId(0x60030014)]
        int GSquareMaximumLikelihood
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030014)] get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030014)] [param: In] set;
        }
        [DispId(0x60030016)]
        int PercentDisagreement
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030016)] get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030016)] [param: In] set;
        }
        [DispId(0x60030018)]
        int QuadraticLoss
        {
            [DispId(0x60030018), MethodImpl(MethodImplOptions.InternalCall)] get;
            [DispId(0x60030018), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set;
        }
        /// <summary>
        /// InformationLoss occupies the last vtable slot. A member added after it appends a slot,
        /// while one inserted earlier would shift every later slot and break vtable calls.
        /// </summary>
        [DispId(0x6003001A)]
        int InformationLoss
        {
            [DispId(0x6003001A), MethodImpl(MethodImplOptions.InternalCall)] get;
            [DispId(0x6003001A), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set;
        }
    }
}
