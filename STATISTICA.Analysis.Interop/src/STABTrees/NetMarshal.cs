/*
 * Declares two dual COM interfaces that managed code uses to drive a host application's
 * tree-analysis dialogs: one for choosing the kind of tree analysis, and one for reading and
 * writing its model settings and result options. Neither type has a managed body. Each call is
 * passed to the COM object, either by vtable slot or by the DispId on the member, and all state
 * lives in that object. Both interfaces start with the same thirteen dialog members, DispIds 0x00
 * to 0x0c, followed by their own members numbered from 0x60030000.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STABTrees
{
    //////////////////////////////////////////////////////////////////////
    #region BTreesIX.Idl

    [ComImport()]
    [Guid("C9E2C315-3d45-11d4-9FF4-00C04FA0D540")]
    [DefaultMember("Name")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface BTreesSpecification : STABTrees.StaAnalysisDialog
    {
        // StaAnalysisDlg Properties
        [DispId(0x00)]
        string Name
        {
            // DispId 0 is DISPID_VALUE, so together with DefaultMember("Name") a late-bound
            // request for the object's default value returns this name. The returned BSTR is
            // copied into a managed string.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(0x00)]
            get;
        }

        /// <summary>
        /// The IDispatch pointer comes back as a runtime-callable wrapper typed as object. It is
        /// read-only here because no setter is declared.
        /// </summary>
        [DispId(0x01)]
        object Application
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(0x01)]
            get;
        }

        /// <summary>
        /// Like Application, this returns an IDispatch wrapper. Each read asks the COM object
        /// again, because nothing is cached on the managed side.
        /// </summary>
        [DispId(0x02)]
        object Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(0x02)]
            get;
        }

        // StaAnalysisDlg Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x03)]
        Int32   OK();

        /// <summary>
        /// Without PreserveSig, a failing HRESULT from OK or Cancel is thrown as a COMException.
        /// The Int32 that OK returns is the method's retval, not the HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x04)]
        void    Cancel();

        // StaAnalysisDlg Properties
        [DispId(0x05)]
        object ResultsSelection    // Variant
        {
            // These result properties are write-only: no getter is declared, so nothing set here
            // can be read back through this interface. UnmanagedType.Struct passes the object as a
            // VARIANT, so a string goes as VT_BSTR, an int as VT_I4 and null as VT_EMPTY.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x05)]
            [param: MarshalAs(UnmanagedType.Struct)] [param: System.Runtime.InteropServices.In]
            set;
        }

        [DispId(0x06)]
        object ResultsSelectionOption   // Variant
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6)]
            [param: MarshalAs(UnmanagedType.Struct)] [param: System.Runtime.InteropServices.In]
            set;
        }

        [DispId(0x07)]
        object ResultsVariables    // Variant
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x07)]
            [param: MarshalAs(UnmanagedType.Struct)] [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Unlike its neighbours, this is passed as a plain 4-byte integer rather than a VARIANT,
        /// so only Int32 values fit.
        /// </summary>
        [DispId(0x08)]
        Int32 ResultsOption    // Int4
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x08)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [DispId(0x09)]
        object ResultsCodes   // Variant
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x09)]
            [param: MarshalAs(UnmanagedType.Struct)] [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// The file name is passed as a BSTR. A null managed string becomes a null BSTR, and no
        /// path checking happens on this side.
        /// </summary>
        [DispId(0x0a)]
        string ResultsSaveFileName // String
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x0a)]
            [param: MarshalAs(UnmanagedType.BStr)] [param: System.Runtime.InteropServices.In]
            set;
        }

        [DispId(0x0b)]
        object ResultsValues   // Variant
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x0b)]
            [param: MarshalAs(UnmanagedType.Struct)] [param: System.Runtime.InteropServices.In]
            set;
        }
		
		/// <summary>
		/// This is the last shared dialog member. Everything from here on is specific to the
		/// specification dialog.
		/// </summary>
		[DispId(0x0c)]
        object ResultsOutputFields   // Variant
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x0c)]
            [param: MarshalAs(UnmanagedType.Struct)] [param: System.Runtime.InteropServices.In]
            set;
        }

		
        // BTreesSpecification Properties
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(0x60030000)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Variables();

        /// <summary>
        /// Variables is declared as a pair of methods rather than a C# property because the getter
        /// returns a BSTR while the setter takes a VARIANT, and one property cannot have both
        /// types. The two methods share DispId 0x60030000 and are told apart by property-get versus
        /// property-put. For example, an int[] passed here arrives as a SAFEARRAY of VT_I4 inside
        /// the VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(0x60030000)]
        void set_Variables([System.Runtime.InteropServices.In] [MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// This uses the same string-get and VARIANT-put pattern as Variables, shifted to DispId
        /// 0x60030002.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(0x60030002)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ResponseCodes();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(0x60030002)]
        void set_ResponseCodes([System.Runtime.InteropServices.In] [MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// FactorCodes is the third property built the same way, at DispId 0x60030004.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(0x60030004)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_FactorCodes();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(0x60030004)]
        void set_FactorCodes([System.Runtime.InteropServices.In] [MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// This is a read-write Int32. The value passes through unchanged, and any checking of it
        /// is left to the COM object.
        /// </summary>
        [DispId(0x60030006)]
        Int32 CategoricalResponse        // Int4
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030006)] get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030006)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// FHidden only hides the property from type-library browsers and IntelliSense-style
        /// listings. Calls through this interface still work normally.
        /// </summary>
        [DispId(0x60030008)]
        Int32 EqualMisclassificationCost        // Int4
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030008)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)] 
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030008)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)] 
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// This hidden Int32 is passed as a 4-byte integer. Nothing here enforces any link with the
        /// other misclassification-cost members.
        /// </summary>
        [DispId(0x6003000a)]
        Int32 UseUserDefinedMisclassificationCost        // Int4
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6003000a)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6003000a)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// This hidden member uses the same split as Variables: the getter returns a BSTR and the
        /// setter at the same DispId accepts a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(0x6003000c)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_UserDefinedMisclassificationCost();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(0x6003000c)]
        void set_UserDefinedMisclassificationCost([System.Runtime.InteropServices.In] [MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// This Int32 and the two that follow are separate hidden properties. The interface does
        /// not make them exclusive of one another, so each setter stores its value independently.
        /// </summary>
        [DispId(0x6003000e)]
        Int32 UseEstimatedPriors        // Int4
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6003000e)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6003000e)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [DispId(0x60030010)]
        Int32 UseEqualPriors        // Int4
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030010)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030010)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [DispId(0x60030012)]
        Int32 UseUserSpecifiedPriors        // Int4
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030012)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030012)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// This is a VARIANT in both directions. On read, a VT_EMPTY result becomes null and a
        /// SAFEARRAY of doubles becomes a double[].
        /// </summary>
        [DispId(0x60030014)]
        object UserSpecifiedPriors
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030014)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030014)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: MarshalAs(UnmanagedType.Struct)] [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// This is marshaled as an 8-byte IEEE double. No range is checked in this declaration, so
        /// NaN or negative values reach the COM object as given.
        /// </summary>
        [DispId(0x60030016)]
        double LearningRate    // Double
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030016)] get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030016)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
		
		/// <summary>
		/// The tree count is a 4-byte integer. Int32 bounds the count at 2,147,483,647 before any
		/// check the COM object makes.
		/// </summary>
		[DispId(0x60030018)]
        Int32 NumberOfAdditiveTrees        // Int4
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030018)] get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030018)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

		/// <summary>
		/// Like LearningRate, this is a raw double with no bounds applied on the managed side.
		/// </summary>
		[DispId(0x6003001a)]
        double SubsampleProportion    // Double
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6003001a)] get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6003001a)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [DispId(0x6003001c)]
        double AutomaticTestDataProportion    // Double
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6003001c)] get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6003001c)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// This Int32 getter and setter pair and the ones that follow are ordinary vtable entries.
        /// Each accessor takes its own slot, in declaration order.
        /// </summary>
        [DispId(0x6003001e)]
        Int32 MinimumNToStop        // Int4
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6003001e)] get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6003001e)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [DispId(0x60030020)]
        Int32 MaximumNumberOfNodes        // Int4
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030020)] get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030020)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [DispId(0x60030022)]
        Int32 MaximumNumberOfLevelsInTree        // Int4
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030022)] get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030022)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// The seed is passed through unchanged as a 32-bit signed value, so negative seeds are not
        /// rejected here.
        /// </summary>
        [DispId(0x60030024)]
        Int32 SeedForRandomNumberGenerator        // Int4
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030024)] get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030024)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Unlike Variables, both accessors use BSTR, so a plain C# property can express it.
        /// </summary>
        [DispId(0x60030026)]
        string CrossValidation
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(0x60030026)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030026)]
            [param: MarshalAs(UnmanagedType.BStr)] [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// The vtable layout is fixed by declaration order after IUnknown's three slots and
        /// IDispatch's four. New members must go after this one, because inserting or reordering
        /// would shift the slots of every later call.
        /// </summary>
        [DispId(0x60030028)]
        Int32 MinimumChildNodeSizeToStop        // Int4
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030028)] get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030028)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
    }


    /// <summary>
    /// This is a second dual interface with its own GUID. It repeats the thirteen dialog members
    /// with the same DispIds and in the same order, because a ComImport interface's vtable holds
    /// only the members it declares itself.
    /// </summary>
    [ComImport()]
    [Guid("C9E2C314-3d45-11d4-9FF4-00C04FA0D540")]
    [DefaultMember("Name")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface BTreesStartup : STABTrees.StaAnalysisDialog
    {
        // StaAnalysisDlg Properties
        [DispId(0x00)]
        string Name
        {
            // This also maps to DISPID_VALUE, so the default member resolves to Name, as in the
            // specification interface.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(0x00)]
            get;
        }

        [DispId(0x01)]
        object Application
        {
            // This returns an IDispatch wrapper, mirroring the specification interface.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(0x01)]
            get;
        }

        [DispId(0x02)]
        object Parent
        {
            // Parent is read-only, and each read returns a wrapper for whatever object the COM
            // side reports.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(0x02)]
            get;
        }

        // StaAnalysisDlg Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x03)]
        Int32   OK();

        /// <summary>
        /// As with OK, a failing HRESULT is raised as a COMException.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x04)]
        void    Cancel();

        // StaAnalysisDlg Properties
        [DispId(0x05)]
        object ResultsSelection    // Variant
        {
            // This is write-only and marshaled as a VARIANT, exactly as in the specification
            // interface. The slot position must match there too.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x05)]
            [param: MarshalAs(UnmanagedType.Struct)] [param: System.Runtime.InteropServices.In]
            set;
        }

        [DispId(0x06)]
        object ResultsSelectionOption   // Variant
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x06)]
            [param: MarshalAs(UnmanagedType.Struct)] [param: System.Runtime.InteropServices.In]
            set;
        }

        [DispId(0x07)]
        object ResultsVariables    // Variant
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x07)]
            [param: MarshalAs(UnmanagedType.Struct)] [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// This is a plain Int32 rather than a VARIANT, unlike the surrounding result members.
        /// </summary>
        [DispId(0x08)]
        Int32 ResultsOption    // Int4
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x08)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [DispId(0x09)]
        object ResultsCodes   // Variant
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x09)]
            [param: MarshalAs(UnmanagedType.Struct)] [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// The BSTR setter turns a null string into a null BSTR.
        /// </summary>
        [DispId(0x0a)]
        string ResultsSaveFileName // String
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x0a)]
            [param: MarshalAs(UnmanagedType.BStr)] [param: System.Runtime.InteropServices.In]
            set;
        }

        [DispId(0x0b)]
        object ResultsValues   // Variant
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x0b)]
            [param: MarshalAs(UnmanagedType.Struct)] [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// This is the last shared dialog slot. The startup-specific member comes after it in the
        /// vtable.
        /// </summary>
        [DispId(0x0c)]
        object ResultsOutputFields   // Variant
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x0c)]
            [param: MarshalAs(UnmanagedType.Struct)] [param: System.Runtime.InteropServices.In]
            set;
        }

        // BTreesStartup Properties
        [DispId(0x60030000)]
        [ComAliasName("STABTrees.TypeOfTreeAnalysis")]
        TypeOfTreeAnalysis TreeAnalysis
        {
            // The enum is marshaled as its underlying integer. ComAliasName only records the
            // type-library alias name for tools and does not change the value passed.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030000)]
            [return: ComAliasName("STABTrees.TypeOfTreeAnalysis")]
            get;
            // The setter passes the enum value without checking it, so an integer cast to
            // TypeOfTreeAnalysis that names no member still reaches the COM object.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030000)]
            [param: System.Runtime.InteropServices.In]
            [param: ComAliasName("STABTrees.TypeOfTreeAnalysis")] 
            set;
        }
    }

    #endregion	
}
