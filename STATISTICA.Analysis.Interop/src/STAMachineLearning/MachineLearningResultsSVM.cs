/*
 * Declares the managed view of an unmanaged dual COM interface that extends StaAnalysisDialog; the
 * runtime supplies the implementation as a wrapper, so each member only forwards a call by vtable
 * slot or by DispId and no managed logic runs. Callers assign inputs through write-only VARIANT
 * properties, read and write integer settings through get/set pairs, and obtain further COM
 * objects from IDispatch getters. Member order, DispIds and marshaling attributes must match the
 * server's type library exactly, or calls land on the wrong slot or fail.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STAMachineLearning
{
    /// <summary>
    /// The Guid is the IID queried when an object is cast to this interface, so altering it makes
    /// such casts throw InvalidCastException. FDual means the server accepts both vtable calls and
    /// IDispatch::Invoke. DefaultMember makes Name the value late-bound callers get when they read
    /// the object itself.
    /// </summary>
    [ComImport, Guid("C9E2C2BE-3D45-11D4-9FF4-00C04FA0D540"),
     TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual),
     DefaultMember("Name")]
    public interface MachineLearningResultsSVM : StaAnalysisDialog
    {
        /// <summary>
        /// A ComImport interface's vtable holds only the members it declares itself, so the
        /// inherited members are repeated here with new, in base order, to fill the leading slots;
        /// dropping or reordering them shifts every later member onto the wrong slot.
        /// </summary>
        [DispId(0)]
        new string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(1)]
        new object Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(2)]
        new object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// Without PreserveSig the runtime turns a failing HRESULT into an exception, and the int
        /// seen here is the method's out/retval value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        new int OK();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        new void Cancel();
        /// <summary>
        /// Write-only: no getter is declared, so a value cannot be read back through this
        /// interface. UnmanagedType.Struct marshals the object as a VARIANT, so a string travels as
        /// a BSTR and a managed array as a SAFEARRAY.
        /// </summary>
        [DispId(5)]
        object ResultsSelection
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(5)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(6)]
        object ResultsSelectionOption
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(6)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(7)]
        object ResultsVariables
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(7)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Unlike its neighbours this input is a plain int passed by value, not a VARIANT.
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
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// The string is marshaled as a BSTR allocated for the duration of the call.
        /// </summary>
        [DispId(10)]
        string ResultsSaveFileName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(10)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(11)]
        object ResultsValues
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(11)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(12)]
        object ResultsOutputFields
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(12)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// A property's get and put share one DispId; IDispatch tells them apart by the invoke
        /// flags, not by the number. The getter is declared before the setter, and that order fixes
        /// their vtable slots.
        /// </summary>
        [DispId(0x60030000)]
        int TrainSubset
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030000)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030000)]
            [param: In]
            set;
        }

        [DispId(0x60030002)]
        int TestSubset
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030002)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030002)]
            [param: In]
            set;
        }

        [DispId(0x60030004)]
        int Overall
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030004)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030004)]
            [param: In]
            set;
        }

        /// <summary>
        /// Returns another COM object as a late-bound IDispatch wrapper; because no typed interface
        /// is given, its members are reached with dynamic or reflection.
        /// </summary>
        [DispId(0x60030006)]
        object SavePredictionsAndResiduals { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030007)]
        object Summary { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030007)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030008)]
        object Model { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030008)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030009)]
        object DescriptiveStat { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030009)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x6003000a)]
        object CrossVPlot { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000a)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// Like the other Include settings this is an integer the server interprets; the interface
        /// does not limit its range.
        /// </summary>
        [DispId(0x6003000b)]
        int IncludeInputs
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6003000b)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6003000b)]
            [param: In]
            set;
        }

        [DispId(0x6003000d)]
        int IncludeOutputs
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6003000d)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6003000d)]
            [param: In]
            set;
        }

        [DispId(0x6003000f)]
        int IncludePredictions
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6003000f)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6003000f)]
            [param: In]
            set;
        }

        [DispId(0x60030011)]
        int IncludeResiduals
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030011)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030011)]
            [param: In]
            set;
        }

        [DispId(0x60030013)]
        int IncludeConfidence
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030013)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030013)]
            [param: In]
            set;
        }

        [DispId(0x60030015)]
        object PrintPredictions { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030015)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030016)]
        object Histograms { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030016)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// Explicit accessor methods are used because the getter yields a BSTR while the setter
        /// accepts a VARIANT, and a C# property cannot have two types. SpecialName and the shared
        /// DispId keep them mapped to one COM property, but C# code calls them as ordinary methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60030017)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SelectOutputForPlotting();

        /// <summary>
        /// Since pVal is marshaled as a VARIANT, a string or an array can be passed, while the
        /// matching getter always returns text.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60030017)]
        void set_SelectOutputForPlotting([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// Same get/set split as SelectOutputForPlotting, for the same reason.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60030019)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SelectedItemX();

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60030019)]
        void set_SelectedItemX([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// Same get/set split as SelectOutputForPlotting, for the same reason.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6003001b)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SelectedItemsY();

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6003001b)]
        void set_SelectedItemsY([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// Same get/set split as SelectOutputForPlotting, for the same reason.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6003001d)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SelectedItemZ();

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6003001d)]
        void set_SelectedItemZ([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        [DispId(0x6003001f)]
        object PlotHistogramsOfX { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001f)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030020)]
        object Plot2DGraphOfXAndY { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030020)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030021)]
        object Plot3DGraphOfXYZ { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030021)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030022)]
        int IncludeCaseNames
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030022)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030022)]
            [param: In]
            set;
        }

        /// <summary>
        /// Reads back as a BSTR but is assigned through a VARIANT, as with the plotting selections
        /// above.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60030024)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_CustomPredictions();

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60030024)]
        void set_CustomPredictions([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        [DispId(0x60030026)]
        object PrintCustomPredictions { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030026)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030027)]
        object ClassPenalty { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030027)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// FHidden only keeps the member out of type browsers and IntelliSense; it stays callable
        /// through both the vtable and IDispatch.
        /// </summary>
        [DispId(0x60030028)]
        object CodeGenerator { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x60030028)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030029)]
        object CodeGeneratorCLang { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030029)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x6003002a)]
        object CodeGeneratorSVB { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003002a)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x6003002b)]
        object CodeGeneratorPMML { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003002b)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// As the last declared member it occupies the final vtable slot; members must be added
        /// after it, never between existing ones, to keep earlier slots in place.
        /// </summary>
        [DispId(0x6003002c)]
        object CodeGeneratorPMML4_2 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003002c)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
    }
}
