/*
 * Declares managed views of COM dual interfaces so .NET code can drive an analysis dialog object
 * and a WPF-hosted variant of it, along with two enums of distribution and link values. No member
 * has a managed body: the runtime supplies each call. It dispatches either through the vtable slot
 * set by declaration order or through IDispatch using the DispId. One COM interface is declared
 * twice under a single Guid, once per namespace. QueryInterface treats both copies alike, but the
 * CLR sees two unrelated types, so a reference of one needs a cast to become the other. IWPFHost
 * repeats the base members before adding its own, because a ComImport interface does not inherit
 * vtable slots from its base.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


[assembly: AssemblyVersion("14.1.0.0")]
namespace STAVGLZ
{
    /// <summary>
    /// Dual interface, so callers can bind through the vtable or through IDispatch. DefaultMember
    /// Name matches DispId 0, the value a late-bound caller gets when it reads the object itself.
    /// Member order fixes the vtable slots: reordering or inserting members shifts every later slot
    /// and breaks early-bound calls.
    /// </summary>
    [ComImport]
    [Guid("C9E2A04E-3D45-11D4-9FF4-00C04FA0D540"),
    DefaultMember("Name"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface StaAnalysisDialog
    {
        [DispId(0)]
        string Name
        {
            // InternalCall with MethodCodeType.Runtime means there is no managed body; the runtime
            // routes the call to the COM object and converts the returned BSTR to a string.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Returned as an IDispatch pointer, so callers get a late-bound object and reach its
        /// members through dynamic or reflection.
        /// </summary>
        [DispId(1)]
        object Application
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(2)]
        object Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Declared as a method, not a property, so it takes its own slot after the three getters
        /// and returns the COM method's int result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        int OK();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        void Cancel();
        /// <summary>
        /// Write-only: only a setter is declared, so a value can be sent to the dialog but not read
        /// back through this interface. UnmanagedType.Struct marshals the object as a VARIANT.
        /// </summary>
        [DispId(5)]
        object ResultsSelection
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(6)]
        object ResultsSelectionOption
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(7)]
        object ResultsVariables
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Unlike its neighbours, this is a plain int passed by value with no VARIANT wrapping.
        /// </summary>
        [DispId(8)]
        int ResultsOption
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
            [param: In]
            set;
        }

        [DispId(9)]
        object ResultsCodes
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Sent as a BSTR; a null string crosses as a null BSTR.
        /// </summary>
        [DispId(10)]
        string ResultsSaveFileName
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(11)]
        object ResultsValues
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Last slot of this interface; IWPFHost's own members are laid out after it.
        /// </summary>
        [DispId(12)]
        object ResultsOutputFields
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }
    }
}

namespace STAVGLZ
{
    /// <summary>
    /// Distribution values counted from 0: scGlzDistributionNormal is 0, and each later name is one
    /// more, ending with scGlzDistributionBeta at 9.
    /// </summary>
    public enum __MIDL___MIDL_itf_VGLZ_0000_0000_0001
    {
        scGlzDistributionNormal,
        scGlzDistributionPoisson,
        scGlzDistributionGamma,
        scGlzDistributionBinomial,
        scGlzDistributionMultinomial,
        scGlzDistributionOrdinalMultinomial,
        scGlzDistributionInverseNormal,
        scGlzDistributionTweedie,
        scGlzDistributionNegativeBinomial,
        scGlzDistributionBeta
    }

    /// <summary>
    /// Two numbering runs share this type: Log=0, Power=1, Identity=2, then Logit restarts at 0,
    /// giving Probit=1, Loglog=2 and Cloglog=3. As values, Logit equals Log, Probit equals Power
    /// and Loglog equals Identity, so casting or comparing cannot tell them apart, and a switch
    /// cannot list both names of a pair.
    /// </summary>
    public enum __MIDL___MIDL_itf_VGLZ_0000_0000_0002
    {
        scGlzLinkLog,
        scGlzLinkPower,
        scGlzLinkIdentity,
        /// <summary>
        /// The explicit 0 restarts the count here; the names after it continue 1, 2, 3.
        /// </summary>
        scGlzLinkLogit = 0,
        scGlzLinkProbit,
        scGlzLinkLoglog,
        scGlzLinkCloglog
    }
}

namespace STAWPFHost
{
    /// <summary>
    /// Extends the StaAnalysisDialog declared in this namespace. Its first thirteen members repeat
    /// the base in the same order so the vtable layout lines up with the COM interface; the new
    /// members begin after ResultsOutputFields.
    /// </summary>
    [ComImport]
    [DefaultMember("Name"),
    Guid("C9E2C3BC-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IWPFHost : StaAnalysisDialog
    {
        /// <summary>
        /// Redeclaring the member hides the base one in C#, so a call through an IWPFHost reference
        /// uses this copy and its slot.
        /// </summary>
        [DispId(0)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1)]
        object Application
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(2)]
        object Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        int OK();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        void Cancel();
        [DispId(5)]
        object ResultsSelection
        {
            [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(6)]
        object ResultsSelectionOption
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(7)]
        object ResultsVariables
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(8)]
        int ResultsOption
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
            [param: In]
            set;
        }

        [DispId(9)]
        object ResultsCodes
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(10)]
        string ResultsSaveFileName
        {
            [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(11)]
        object ResultsValues
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(12)]
        object ResultsOutputFields
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// First member added by IWPFHost. It is returned as a VARIANT, so the caller receives
        /// whatever managed object the marshaler builds from it.
        /// </summary>
        [DispId(0x60030000)]
        object ViewModel
        {
            [DispId(0x60030000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }

        /// <summary>
        /// Read-write bool. In COM interface members a bool marshals as VARIANT_BOOL by default, so
        /// true crosses as -1. Getter and setter share one DispId because IDispatch tells them
        /// apart by the get or put flag.
        /// </summary>
        [DispId(0x60030001)]
        bool SuppressClosePrompt
        {
            [DispId(0x60030001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030001)]
            set;
        }

        /// <summary>
        /// The VARIANT is passed by reference but marked In, so the marshaler sends it to the COM
        /// side and does not copy changes back into pVal.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030003)]
        void LoadDataContext([In, MarshalAs(UnmanagedType.Struct)] ref object pVal);
        /// <summary>
        /// Uses the same shared get/put DispId pattern as SuppressClosePrompt.
        /// </summary>
        [DispId(0x60030004)]
        bool IsHostedAsDataminerNode
        {
            [DispId(0x60030004), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(0x60030004), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }

        /// <summary>
        /// Takes the parent window handle as an int and returns the COM method's int result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030006)]
        int ShowDialog([In] int hwndparent);
        /// <summary>
        /// A BSTR in both directions; a null BSTR from the getter becomes a null string.
        /// </summary>
        [DispId(0x60030007)]
        string DefaultFolderName
        {
            [DispId(0x60030007), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030007)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// FHidden hides the method from tools that browse the type library, but callers can still
        /// invoke it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030009), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void EndDialog([In] int nResult);
        /// <summary>
        /// Key names the keyword and lpDefault travels in with it. The resulting VARIANT comes back
        /// through the out parameter lpValue, alongside the bool the method returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000a)]
        bool GetInitKeyword([In] int wFlag, [In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object lpDefault, [MarshalAs(UnmanagedType.Struct)] out object lpValue);
        /// <summary>
        /// Same parameter shape as GetInitKeyword, except that lpValue is an input VARIANT sent to
        /// the COM side; only the bool comes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000b)]
        bool SetInitKeyword([In] int wFlag, [In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object lpDefault, [In, MarshalAs(UnmanagedType.Struct)] object lpValue);
    }

    /// <summary>
    /// Second declaration with the same Guid, member order and DispIds as
    /// STAVGLZ.StaAnalysisDialog, and the one IWPFHost inherits. Both copies map the same COM
    /// vtable, so their order must stay identical for either to work on the same object.
    /// </summary>
    [ComImport]
    [Guid("C9E2A04E-3D45-11D4-9FF4-00C04FA0D540"),
    DefaultMember("Name"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface StaAnalysisDialog
    {
        [DispId(0)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1)]
        object Application
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(2)]
        object Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// OK returns an int and Cancel returns nothing. Both are methods, so neither shares a
        /// DispId with a getter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        int OK();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        void Cancel();
        /// <summary>
        /// As in the STAVGLZ copy, this and the following Results members are set-only, and object
        /// values marshal as VARIANTs.
        /// </summary>
        [DispId(5)]
        object ResultsSelection
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(6)]
        object ResultsSelectionOption
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(7)]
        object ResultsVariables
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// A plain int by value; the other Results setters take VARIANTs or a BSTR.
        /// </summary>
        [DispId(8)]
        int ResultsOption
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
            [param: In]
            set;
        }

        [DispId(9)]
        object ResultsCodes
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(10)]
        string ResultsSaveFileName
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(11)]
        object ResultsValues
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Last member here; IWPFHost adds its own slots after this one.
        /// </summary>
        [DispId(12)]
        object ResultsOutputFields
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }
    }
}
