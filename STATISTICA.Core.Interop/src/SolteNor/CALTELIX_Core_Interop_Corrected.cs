/*
 * Declares managed views of COM objects so .NET code can call them: in SolteNor, dual interfaces
 * for graph styles, graph elements and object properties; in SpreadsheetImporter, a creatable
 * importer class plus the enums its settings take. No member has a managed body. Each is an
 * InternalCall that the runtime forwards to the COM object, marshalling strings as BSTR, object
 * results as IDispatch or typed interface pointers, and loose arguments as VARIANT. Element and
 * property objects lead back to their graph document and application through the getters that each
 * interface repeats. COM binds by slot order and DispId, so the order of the declarations and
 * every DispId value form part of the contract with the native side.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolteNor
{
    /// <summary>
    /// No InterfaceType attribute is given, so the runtime treats this interface as dual.
    /// Early-bound calls use the vtable slot, which follows declaration order, and late-bound calls
    /// use the DispId. Inserting or reordering members shifts every later slot. The TypeLibType
    /// flags only record this in metadata and change no marshalling.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("C9E2B003-3D45-11D4-9FF4-00C04FA0D540")]
    [ComImport]
    public interface _IGStyle
    {
        /// <summary>
        /// Marshalled as an interface pointer, so the getter hands back a typed runtime-callable
        /// wrapper rather than a late-bound object.
        /// </summary>
        [DispId(1610743808)]
        STATISTICA._Application Application
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Comes back through IDispatch as a plain object, so callers need a cast or late binding
        /// to use it.
        /// </summary>
        [DispId(1610743809)]
        object Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// This is the only writable member here. The getter and the setter share DispId
        /// 1610743810, and the value crosses as a BSTR in both directions.
        /// </summary>
        [DispId(1610743810)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// The result is cast to the declared interface on return. If the native object does not
        /// answer QueryInterface for it, the call throws InvalidCastException.
        /// </summary>
        [DispId(1610743812)]
        GraphicsStyles GraphicsStyles
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// An enum return needs no MarshalAs, because it crosses as the enum's underlying integer.
        /// </summary>
        [DispId(1610743813)]
        GraphicsStyleType Type
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Without PreserveSig the HRESULT is hidden: a failing one is thrown as an exception, and
        /// the bool, carried as VARIANT_BOOL, is the method's own result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        bool Clear();
    }

    /// <summary>
    /// The smallest of these views, with just two getters leading from an object back to its
    /// application and its graph document.
    /// </summary>
    [Guid("C9E2B004-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [ComImport]
    public interface _IObjectBase
    {
        [DispId(1610743808)]
        STATISTICA._Application Application
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// This reuses the DispId that Parent has on the other interfaces. DispIds are unique only
        /// within one interface, so the shared number is no conflict.
        /// </summary>
        [DispId(1610743809)]
        Graph GraphDocument
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// Its first four getters use the same DispIds as _IObjectPropBase, so late-bound callers
    /// reading those names get matching members on both kinds of object.
    /// </summary>
    [Guid("C9E2B007-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [ComImport]
    public interface _IObjectElement
    {
        [DispId(1610743808)]
        STATISTICA._Application Application
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610743809)]
        object Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610743810)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1610743811)]
        Graph GraphDocument
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        bool IsCustomized();

        /// <summary>
        /// ActivateStyle and DefaultStyle return nothing, so their only failure signal is the
        /// exception raised from a failing HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        void ActivateStyle();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        void DefaultStyle();

        /// <summary>
        /// Because the VARIANT parameter is Optional, C# callers may omit it. The interop layer
        /// then passes Type.Missing, which arrives natively as a VT_ERROR VARIANT holding
        /// DISP_E_PARAMNOTFOUND.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743815)]
        void CopyToStyle([Optional][In][MarshalAs(UnmanagedType.Struct)] object inStyle);

        /// <summary>
        /// Unlike the untyped Parent, this getter returns the GraphObject interface directly, so no
        /// cast is needed.
        /// </summary>
        [DispId(1610743816)]
        GraphObject ParentGraph
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// For a ComImport type, inheriting _IObjectElement does not put the base members into this
    /// interface's vtable. Every base member is therefore declared again, in the same order and
    /// with the same DispIds, before LocalID. Dropping or reordering any of them would move LocalID
    /// into the wrong slot.
    /// </summary>
    [Guid("C9E2B008-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [ComImport]
    public interface _IObjectElement2 : _IObjectElement
    {
        [DispId(1610743808)]
        STATISTICA._Application Application
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610743809)]
        object Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610743810)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1610743811)]
        Graph GraphDocument
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        bool IsCustomized();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        void ActivateStyle();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        void DefaultStyle();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743815)]
        void CopyToStyle([Optional][In][MarshalAs(UnmanagedType.Struct)] object inStyle);

        [DispId(1610743816)]
        GraphObject ParentGraph
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// This is the only new member. Its DispId opens a separate run that starts at the number
        /// _IObjectProp uses for IsCustomized, which is allowed because each interface has its own
        /// DispId space.
        /// </summary>
        [DispId(1610809344)]
        int LocalID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }

    /// <summary>
    /// The same redeclaration rule applies here: the four _IObjectPropBase getters come first, in
    /// order, so that the style methods take the next vtable slots.
    /// </summary>
    [Guid("C9E2B006-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [ComImport]
    public interface _IObjectProp : _IObjectPropBase
    {
        [DispId(1610743808)]
        STATISTICA._Application Application
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610743809)]
        object Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610743810)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1610743811)]
        Graph GraphDocument
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// These methods match _IObjectElement's by name and signature but use DispIds 1610809344
        /// to 1610809347. DispIds cached from one interface therefore cannot be reused on the
        /// other.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809344)]
        bool IsCustomized();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809345)]
        void ActivateStyle();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809346)]
        void DefaultStyle();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809347)]
        void CopyToStyle([Optional][In][MarshalAs(UnmanagedType.Struct)] object inStyle);
    }

    /// <summary>
    /// Declared after _IObjectProp, but the order between separate interfaces carries no meaning.
    /// Only the member order inside one interface fixes its slots.
    /// </summary>
    [Guid("C9E2B005-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [ComImport]
    public interface _IObjectPropBase
    {
        [DispId(1610743808)]
        STATISTICA._Application Application
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610743809)]
        object Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610743810)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1610743811)]
        Graph GraphDocument
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}

namespace SpreadsheetImporter
{
    /// <summary>
    /// Each member is a distinct power of two, so values combine with bitwise OR; for example,
    /// siStripNonDigits | siSkipBlankBlock gives 1 + 4 = 5. The enum has no [Flags] attribute, so
    /// ToString on that combination prints "5" rather than the member names.
    /// </summary>
    public enum ImportFlags
    {
        siStripNonDigits = 1,
        siAddBlockCountVar = 2,
        siSkipBlankBlock = 4,
        siIncludeAtLeastOneBlock = 8,
        // named by the import node view models; value not confirmed
        mdxImportBadNum = 16,
    }

    /// <summary>
    /// imDelimited and Mode_ImportDelimited alias siFree, so all three equal 1. ToString or
    /// Enum.GetName on 1 may return any of the three names, and a switch cannot list two of them as
    /// separate case labels.
    /// </summary>
    public enum ImportModeEnum
    {
        siFixed = 0,
        siFree = 1,
        // the delimited mode stat.exe imports CSV in
        imDelimited = siFree,
        // names used by sta_net_DMModel: those set to a member above are its other names; the rest, values not confirmed
        Mode_ImportDelimited = siFree,
    }

    /// <summary>
    /// ComImport with this Guid makes new SpreadsheetImporterClass() create the native object
    /// through COM activation by that class ID, and it throws COMException if the class is not
    /// registered. ClassInterfaceType.None generates no class interface, so calls are served
    /// through the interfaces in the base list.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("6D09BBD4-B01C-4252-BB7F-0DF99B6EDFCC")]
    public class SpreadsheetImporterClass
        : _SpreadsheetImporter,
            SpreadsheetImporter
    {
        /// <summary>
        /// C# cannot declare an indexed named property, so this property's getter and setter appear
        /// as SpecialName methods that share DispId 1610743814 and take the field number as the
        /// index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName]
        public virtual extern string get_VariableName([In] int fieldNb);

        /// <summary>
        /// The index comes first and the new value last, which matches how a COM property put
        /// passes its value after the index arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        [SpecialName]
        public virtual extern void set_VariableName(
            [In] int fieldNb,
            [MarshalAs(UnmanagedType.BStr)] [In] string name);

        /// <summary>
        /// The same indexed pattern is used for a per-field unsigned 32-bit value under DispId
        /// 1610743816.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743816)]
        [SpecialName]
        public virtual extern uint get_Options([In] int fieldNb);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743816)]
        [SpecialName]
        public virtual extern void set_Options([In] int fieldNb, [In] uint val);

        /// <summary>
        /// The switch and the percentage travel together in one call, with the bool carried as
        /// VARIANT_BOOL and the percentage as a plain double.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743848)]
        public virtual extern void SetRandomSampling([In] bool bRandomSample, [In] double percentCases);

        /// <summary>
        /// Takes three by-value inputs and returns nothing. A rejection by the native side arrives
        /// as an exception, not as a result.
        /// </summary>
        [DispId(1610743851)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddTextValue(
            [In] int fieldNb,
            [MarshalAs(UnmanagedType.BStr)] [In] string text,
            [In] double val);

        /// <summary>
        /// Only a getter is declared for DispId 1610743853, so this indexed property is read-only
        /// from managed code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743853)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName]
        public virtual extern string get_Error([In] int index);

        /// <summary>
        /// Options is a uint, and C# has no implicit enum-to-integer conversion, so an ImportFlags
        /// combination needs an explicit (uint) cast to be passed here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743854)]
        public virtual extern void SplitRepeatingBlocksIntoMultipleCases(
            [In] int fieldIdxStartBlock,
            [In] int fieldIdxEndBlock,
            [In] int nbBlocks,
            [In] uint Options);

        /// <summary>
        /// Optional together with DefaultParameterValue(false) lets C# callers omit overWrite and
        /// get false. The result comes back as IDispatch, typed as object, so callers cast it or
        /// use dynamic.
        /// </summary>
        [DispId(1610743855)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Import(
            [MarshalAs(UnmanagedType.BStr)] [In] string inputFile,
            [MarshalAs(UnmanagedType.BStr)] [In] string outputFile,
            [Optional] [DefaultParameterValue(false)] [In] bool overWrite);

        /// <summary>
        /// A managed array passed as InputFileNamesArray crosses as a SAFEARRAY inside a VARIANT.
        /// ResultArray likewise comes back as a VARIANT through the out parameter.
        /// </summary>
        [DispId(1610743856)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object ImportMultiple(
            [MarshalAs(UnmanagedType.Struct)] [In] object InputFileNamesArray,
            [MarshalAs(UnmanagedType.BStr)] [In] string OutputSpreadsheetFileName,
            [Optional] [DefaultParameterValue(false)] [In] bool overWrite,
            [Optional] [DefaultParameterValue(false)] [In] bool AllowPartial,
            [Optional] [MarshalAs(UnmanagedType.Struct)] out object ResultArray);

        /// <summary>
        /// Takes only the input path: unlike Import, it has no output file and no overwrite flag.
        /// </summary>
        [DispId(1610743859)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Import2(
            [MarshalAs(UnmanagedType.BStr)] [In] string inputFile);

        /// <summary>
        /// Uses the same VARIANT marshalling as ImportMultiple, but without the output file name
        /// and the overwrite flag.
        /// </summary>
        [DispId(1610743860)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object ImportMultiple2(
            [MarshalAs(UnmanagedType.Struct)] [In] object InputFileNamesArray,
            [Optional] [DefaultParameterValue(false)] [In] bool AllowPartial,
            [Optional] [MarshalAs(UnmanagedType.Struct)] out object ResultArray);

        /// <summary>
        /// The argument is a VARIANT, so it can carry a path string as VT_BSTR or a COM object.
        /// Which kinds are accepted is decided on the native side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743865)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Import3(
            [MarshalAs(UnmanagedType.Struct)] [In] object inputFileOrStream);
        // Called by stat.exe; its DispId is not confirmed.
        [DispId(1610743900)]
        public virtual extern object StatisticaApp { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.IDispatch)][DispId(1610743900)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.IDispatch)][DispId(1610743900)] set; }
        /// <summary>
        /// Enum values cross as their integer, so setting imDelimited or Mode_ImportDelimited sends
        /// the same 1 as siFree.
        /// </summary>
        [DispId(1610743901)]
        public virtual extern ImportModeEnum Mode { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743901)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743901)] set; }
        /// <summary>
        /// String settings in this class follow one pattern: BSTR on both get and set, with the
        /// DispId repeated on the property and on each accessor.
        /// </summary>
        [DispId(1610743902)]
        public virtual extern string VariableDelimiters { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610743902)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)][DispId(1610743902)] set; }
        [DispId(1610743903)]
        public virtual extern string CaseDelimiters { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610743903)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)][DispId(1610743903)] set; }
        /// <summary>
        /// Bool settings cross as VARIANT_BOOL, so true reaches the native side as -1 rather than
        /// 1.
        /// </summary>
        [DispId(1610743904)]
        public virtual extern bool ConsecutiveVariableDelimitersAsMD { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743904)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743904)] set; }
        [DispId(1610743905)]
        public virtual extern bool AutoDetectFirstRecordIsVariableNames { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743905)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743905)] set; }
        [DispId(1610743906)]
        public virtual extern bool UTF8 { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743906)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743906)] set; }
        // Set by the import node view models (ImportDataSpec/ImportFixedDataSpec); DispIds not confirmed.
        [DispId(1610743910)]
        public virtual extern StringMatchTypeEnum VariableDelimiterType { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743910)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743910)] set; }
        /// <summary>
        /// This shares StringMatchTypeEnum with VariableDelimiterType, so any member, including the
        /// aliases, compiles for either property.
        /// </summary>
        [DispId(1610743911)]
        public virtual extern StringMatchTypeEnum CaseDelimiterType { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743911)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743911)] set; }
        [DispId(1610743912)]
        public virtual extern string VariableDelimiterEscape { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610743912)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)][DispId(1610743912)] set; }
        [DispId(1610743913)]
        public virtual extern string CaseDelimiterEscape { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610743913)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)][DispId(1610743913)] set; }
        [DispId(1610743914)]
        public virtual extern int NumberOfLinesToSkip { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743914)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743914)] set; }
        /// <summary>
        /// Unlike NumberOfLinesToSkip this is unsigned, so values up to 4294967295 fit, and a
        /// negative int will not convert implicitly.
        /// </summary>
        [DispId(1610743915)]
        public virtual extern uint MaxCases { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743915)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743915)] set; }
        [DispId(1610743916)]
        public virtual extern string DecimalSeparator { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610743916)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)][DispId(1610743916)] set; }
        [DispId(1610743917)]
        public virtual extern bool FirstRecordIsVariableNames { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743917)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743917)] set; }
        [DispId(1610743918)]
        public virtual extern string MissingDataText { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610743918)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)][DispId(1610743918)] set; }
        [DispId(1610743919)]
        public virtual extern bool SkipBlankLines { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743919)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743919)] set; }
        [DispId(1610743920)]
        public virtual extern string FormatString { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610743920)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)][DispId(1610743920)] set; }
        [DispId(1610743921)]
        public virtual extern string OpenTextDelimiter { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610743921)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)][DispId(1610743921)] set; }
        [DispId(1610743922)]
        public virtual extern string CloseTextDelimiter { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610743922)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)][DispId(1610743922)] set; }
        [DispId(1610743923)]
        public virtual extern string OpenTextDelimiterEscape { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610743923)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)][DispId(1610743923)] set; }
        [DispId(1610743924)]
        public virtual extern string CloseTextDelimiterEscape { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610743924)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)][DispId(1610743924)] set; }
        /// <summary>
        /// Another indexed property with one DispId, holding a double for each field number. It
        /// follows the same index-first, value-last order as VariableName.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743925)][SpecialName]
        public virtual extern double get_MissingDataCode([In] int fieldNb);
        [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743925)][SpecialName]
        public virtual extern void set_MissingDataCode([In] int fieldNb, [In] double val);
    }

    /// <summary>
    /// Mode_ExactString aliases siFullMatch, so both equal 1 and cannot be told apart once stored.
    /// A switch over this enum can label only one of them.
    /// </summary>
    public enum StringMatchTypeEnum
    {
        siAnyMatch = 0,
        siFullMatch = 1,
        // named by the import node view models for the case delimiter match; values not confirmed
        ieCaseSensitive = 2,
        ieCaseInsensitive = 3,
        // names used by sta_net_DMModel: those set to a member above are its other names; the rest, values not confirmed
        Mode_ExactString = siFullMatch,
    }
}
