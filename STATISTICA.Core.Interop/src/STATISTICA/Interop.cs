/*
 * Declares .NET bindings for a COM automation server, so managed code can drive formatted-text
 * objects and the setup of 2D and 3D function plots, along with the enums passed to and from those
 * calls. Each extern member carries MethodImplOptions.InternalCall, so the runtime forwards the
 * call to the underlying COM object instead of running managed code. The dual, dispatchable
 * interfaces are reached both by vtable slot and by DispId, so member order and DispIds must match
 * the server's type library. Enum members cross COM as their integer values, so their numbering is
 * part of that same contract.
 */
namespace STATISTICA
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with this Guid makes new FormattedTextClass() create the COM object registered
    /// under that class ID, and FCanCreate marks it creatable. ClassInterfaceType.None generates no
    /// class interface, so callers reach members through _FormattedText and FormattedText.
    /// DefaultMember makes Text the default member for late-bound callers.
    /// </summary>
    [DefaultMember("Text"), ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("C9E28015-3D45-11D4-9FF4-00C04FA0D540"), ClassInterface(ClassInterfaceType.None)]
    public class FormattedTextClass : _FormattedText, FormattedText
    {
        /// <summary>
        /// Returns the selection bounds through out parameters. SetSelection takes the same Start
        /// and End pair, so bounds read here can be passed back later to restore the selection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020005)]
        public virtual extern void GetSelection(out int Start, out int End);
        [DispId(0x60020017), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsFormattedText([In, MarshalAs(UnmanagedType.BStr)] string Text);
        /// <summary>
        /// Returns a new BSTR built by the server from Text and the CharSet byte, leaving this
        /// object unchanged. SetText takes the same pair and applies it to this object instead.
        /// </summary>
        [DispId(0x60020016), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string CreateFormattedText([In, MarshalAs(UnmanagedType.BStr)] string Text, [In] byte CharSet);
        [DispId(0x60020015), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetText([In, MarshalAs(UnmanagedType.BStr)] string Text, [In] byte CharSet);
        /// <summary>
        /// vStart is marked [Optional] with no default value, so a C# caller that leaves it out
        /// passes 0. The int result comes straight from the server and is not interpreted here.
        /// </summary>
        [DispId(0x60020013), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Find([In, MarshalAs(UnmanagedType.BStr)] string String, [In, Optional] int vStart);
        [DispId(0x60020007), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SelectAll();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)]
        public virtual extern void SetSelection([In] int Start, [In] int End);

        // Members used by sta_net_DMModel (see the interface); no DispIds known.
        public virtual extern dynamic CharacterCount { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// These properties are typed as dynamic, so the values of Text, SelText and SelFont are
        /// bound at runtime. A wrong member name or type then fails only when that line runs, not
        /// at compile time.
        /// </summary>
        public virtual extern dynamic Text { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        public virtual extern dynamic SelText { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        public virtual extern dynamic SelFont { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
    }

    /// <summary>
    /// A ComImport interface's vtable is built only from the members it declares, in declaration
    /// order. That is why the PlotGraphCreation members are declared again here, ahead of the
    /// plot-specific ones. Moving, adding or removing any member shifts every later slot for vtable
    /// callers.
    /// </summary>
    [Guid("C9E2A041-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), ComImport]
    public interface Function2DPlot : PlotGraphCreation
    {
        [DispId(0x60020000)]
        _Application Application { [return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)] get; }

        [DispId(0x60020001)]
        _Application Parent { [return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)] get; }

        [DispId(0x60020002)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)][return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// Returned as a plain object wrapping an IDispatch, so callers must cast it or use late
        /// binding to reach its members.
        /// </summary>
        [DispId(0x60020003)]
        object Graphs { [DispId(0x60020003)][return: MarshalAs(UnmanagedType.IDispatch)][MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60020004)]
        string GraphStyle { [DispId(0x60020004)][return: MarshalAs(UnmanagedType.BStr)][MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020004)][param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x60020006)]
        string DocumentStyle { [DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)][param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x60020008)]
        STATISTICA.StatsGraphsOptions Options { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020008)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x60020009)]
        STATISTICA.SelectionCondition SelectionCondition { [DispId(0x60020009)][return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x6002000a)]
        STATISTICA.StatsGraphsCategory CategoryOne { [return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000a)] get; }

        [DispId(0x6002000b)]
        STATISTICA.StatsGraphsCategory CategoryTwo { [return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000b)] get; }

        [DispId(0x6002000c)]
        bool OverlaidCat { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000c)] get; [param: In][MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000c)] set; }

        /// <summary>
        /// Marshaled as the integer value of Function2DType: 0 for scFunction and 1 for
        /// scParametricCurv.
        /// </summary>
        [DispId(0x60030000)]
        STATISTICA.Function2DType FunctionType { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)] get; [DispId(0x60030000), MethodImpl(MethodImplOptions.InternalCall)][param: In] set; }

        /// <summary>
        /// MinimumRange and MaximumRange are passed to the server as plain doubles. Nothing in this
        /// declaration relates one to the other.
        /// </summary>
        [DispId(0x60030002)]
        double MinimumRange { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)] get; [param: In][MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)] set; }

        [DispId(0x60030004)]
        double MaximumRange { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030004)] get; [param: In][MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030004)] set; }

        /// <summary>
        /// FunctionY and FunctionG travel as BSTR text, which this code does not parse.
        /// </summary>
        [DispId(0x60030006)]
        string FunctionY { [return: MarshalAs(UnmanagedType.BStr)][MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)] get; [param: MarshalAs(UnmanagedType.BStr), In][MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)] set; }

        [DispId(0x60030008)]
        string FunctionG { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030008)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030008)][param: MarshalAs(UnmanagedType.BStr), In] set; }
    }

    public enum Function2DType
    {
        scFunction,
        scParametricCurv
    }

    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComImport, Guid("C9E2A042-3D45-11D4-9FF4-00C04FA0D540")]
    public interface Function3DPlot : PlotGraphCreation
    {
        [DispId(0x60020000)]
        _Application Application { [DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x60020001)]
        _Application Parent { [DispId(0x60020001)][return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60020002)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)][return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(0x60020003)]
        object Graphs { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020003)][return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60020004)]
        string GraphStyle { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020004)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020004)][param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x60020006)]
        string DocumentStyle { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)][param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x60020008)]
        STATISTICA.StatsGraphsOptions Options { [DispId(0x60020008), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x60020009)]
        STATISTICA.SelectionCondition SelectionCondition { [DispId(0x60020009), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x6002000a)]
        STATISTICA.StatsGraphsCategory CategoryOne { [DispId(0x6002000a), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x6002000b)]
        STATISTICA.StatsGraphsCategory CategoryTwo { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000b)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x6002000c)]
        bool OverlaidCat { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000c)] get; [DispId(0x6002000c), MethodImpl(MethodImplOptions.InternalCall)][param: In] set; }

        /// <summary>
        /// C# allows only one indexer name per type. The indexed COM property MinimumRange
        /// therefore becomes this type's indexer, so plot[i] reads or writes MinimumRange at index
        /// i through DispId 0x60030000.
        /// </summary>
        [IndexerName("MinimumRange"), DispId(0x60030000)]
        double this[[In] int Index] { [DispId(0x60030000), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)][param: In] set; }

        /// <summary>
        /// MaximumRange is indexed as well, but it cannot be a second indexer. It is exposed
        /// instead as SpecialName accessor methods sharing DispId 0x60030002, so callers write
        /// get_MaximumRange(i) and set_MaximumRange(i, value).
        /// </summary>
        [DispId(0x60030002), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        double get_MaximumRange([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60030002)]
        void set_MaximumRange([In] int Index, [In] double MaxRangeVal);

        /// <summary>
        /// The 3D plot has a single function string, where the 2D plot has FunctionY and FunctionG.
        /// </summary>
        [DispId(0x60030004)]
        string Function { [return: MarshalAs(UnmanagedType.BStr)][DispId(0x60030004), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.BStr)][MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030004)] set; }
    }

    /// <summary>
    /// Implicit numbering gives scXRange 0 and scYRange 1.
    /// </summary>
    public enum Function3DType
    {
        scXRange,
        scYRange
    }

    /// <summary>
    /// Every nonzero value is a distinct power of two, so options combine with |. For example,
    /// scLabelsAsText | scIncludeCaseNames gives 0x41, and scGetDataDefault (0) adds nothing to any
    /// combination.
    /// </summary>
    public enum GetDataOptions
    {
        scGetDataDefault = 0,
        scLabelsAsText = 1,
        scDatesAsNumbers = 2,
        scAutoNbCases = 4,
        scDatesAsDates = 8,
        scMixedLabels = 0x10,
        scMDAsEmpty = 0x20,
        scIncludeCaseNames = 0x40,
        scStripFormatting = 0x80
    }

    /// <summary>
    /// Members take implicit values 0 to 7 in order, so visCategories becomes 8. Inserting or
    /// reordering a member changes every value after it and the integer the server receives.
    /// </summary>
    public enum GetVDataType
    {
        scVDataVariableName,
        scVDataVariableNameWithFormatting,
        scVDataVariableType,
        scVDataVariableTypeLength,
        scVDataVariableFormatString,
        scVDataNumberOfTextLabels,
        scVDataVariableMissingData,
        scVDataTextLabelMaxLength,
        // named by the Stepwise Model Builder; values not confirmed
        visCategories,
    }

    /// <summary>
    /// Implicit values run from 0 (scGraphDisplayFitOff) to 2 (scGraphDisplayFitAsCustomText).
    /// Reordering the members changes which option the server sees.
    /// </summary>
    public enum GraphDisplayFitExpressionOpt
    {
        scGraphDisplayFitOff,
        scGraphDisplayFitInTitle,
        scGraphDisplayFitAsCustomText
    }

    /// <summary>
    /// scFixSizeFont is 0, scIsotropic is 1 and scAnisotropic is 2, passed across COM as those
    /// integers.
    /// </summary>
    public enum GraphMappingMode
    {
        scFixSizeFont,
        scIsotropic,
        scAnisotropic
    }

    /// <summary>
    /// scNone is 0, scSubScript is 1 and scSuperScript is 2. Only the order of the members fixes
    /// these values.
    /// </summary>
    public enum FormattedTextCharOffset
    {
        scNone,
        scSubScript,
        scSuperScript
    }
}
