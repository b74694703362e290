/*
 * Exposes a COM object's properties and methods to managed code as an imported dual interface. The
 * runtime supplies every member and forwards each call to the unmanaged object through its vtable,
 * so the member order and signatures must match the type library exactly. Values cross the
 * boundary as BSTR strings, VARIANTs for object parameters, IDispatch references for returned
 * objects, and plain int and double values otherwise. Several settings are written as get_/set_
 * method pairs instead of properties because their getter returns a string while their setter
 * accepts a VARIANT.
 */
namespace STAMachineLearning
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid must equal the interface's IID in the type library, or the cast and QueryInterface
    /// for this interface fail. With no InterfaceType attribute, a ComImport interface defaults to
    /// dual, and managed calls are bound to vtable slots in declaration order. DefaultMember names
    /// Name, which also carries DispId 0, the default-value member for late-bound callers.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("C9E2C2C0-3D45-11D4-9FF4-00C04FA0D540"), DefaultMember("Name")]
    public interface MachineLearningResultsNB : StaAnalysisDialog
    {
        /// <summary>
        /// A COM-imported interface gets no vtable slots from the interface it inherits from. That
        /// is why these leading members are declared here, in the slot order the unmanaged object
        /// expects. Moving or inserting a member above any other shifts every later slot and calls
        /// the wrong method.
        /// </summary>
        [DispId(0)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(1)]
        object Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(2)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// The int is the retval of the unmanaged method. Because PreserveSig is not set, a failing
        /// HRESULT from OK, Cancel or any other member here is thrown as an exception instead of
        /// being returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        int OK();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void Cancel();
        /// <summary>
        /// This is write-only. Marking an object parameter as UnmanagedType.Struct marshals it as a
        /// VARIANT, so a string, a number or a managed array (sent as a SAFEARRAY) can be passed;
        /// the server decides which VARIANT types it accepts.
        /// </summary>
        [DispId(5)]
        object ResultsSelection { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(6)]
        object ResultsSelectionOption { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(7)]
        object ResultsVariables { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        /// <summary>
        /// An int setter needs no marshaling attribute because the value is passed by value as a
        /// 32-bit integer.
        /// </summary>
        [DispId(8)]
        int ResultsOption { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] [param: In] set; }
        [DispId(9)]
        object ResultsCodes { [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        /// <summary>
        /// The string is copied into a newly allocated BSTR for the call. A null string is passed
        /// as a null BSTR.
        /// </summary>
        [DispId(10)]
        string ResultsSaveFileName { [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(11)]
        object ResultsValues { [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(12)]
        object ResultsOutputFields { [MethodImpl(MethodImplOptions.InternalCall), DispId(12)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        /// <summary>
        /// A read/write property uses one DispId for both accessors and the next member skips a
        /// number. So the DispIds step by two after properties like this one and by one after
        /// get-only members.
        /// </summary>
        [DispId(1610809344)]
        int TrainSubset { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)] [param: In] set; }
        [DispId(1610809346)]
        int TestSubset { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)] [param: In] set; }
        [DispId(1610809348)]
        int Overall { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)] [param: In] set; }
        /// <summary>
        /// Each get-only IDispatch property returns a runtime callable wrapper around a child COM
        /// object. The unmanaged reference it holds lasts until the wrapper is released or
        /// collected.
        /// </summary>
        [DispId(1610809350)]
        object SavePredictionsAndResiduals { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809350)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(1610809351)]
        object Summary { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809351)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(1610809352)]
        object Model { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809352)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(1610809353)]
        object DescriptiveStat { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809353)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(1610809354)]
        object CrossVPlot { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809354)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// These Include flags are plain ints with a getter and a setter. This interface does not
        /// restrict them to any set of values.
        /// </summary>
        [DispId(1610809355)]
        int IncludeInputs { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809355)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809355)] [param: In] set; }
        [DispId(1610809357)]
        int IncludeOutputs { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809357)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809357)] [param: In] set; }
        [DispId(1610809359)]
        int IncludePredictions { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809359)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809359)] [param: In] set; }
        [DispId(1610809361)]
        int IncludeResiduals { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809361)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809361)] [param: In] set; }
        [DispId(1610809363)]
        int IncludeConfidence { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809363)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809363)] [param: In] set; }
        [DispId(1610809365)]
        object PrintPredictions { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809365)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(1610809366)]
        object Histograms { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809366)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// This is an explicit accessor pair marked SpecialName because its getter returns a BSTR
        /// string while its setter takes a VARIANT, and a single C# property can have only one
        /// type. Callers invoke get_ and set_ directly, and both share one DispId, as a property
        /// would.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1610809367)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SelectOutputForPlotting();
        /// <summary>
        /// A managed string passed here arrives as a VARIANT holding a BSTR. The getter above hands
        /// back a string whatever VARIANT type was set.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1610809367)]
        void set_SelectOutputForPlotting([In, MarshalAs(UnmanagedType.Struct)] object pVal);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1610809369)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SelectedItemX();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1610809369)]
        void set_SelectedItemX([In, MarshalAs(UnmanagedType.Struct)] object pVal);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1610809371)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SelectedItemsY();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1610809371)]
        void set_SelectedItemsY([In, MarshalAs(UnmanagedType.Struct)] object pVal);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1610809373)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SelectedItemZ();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1610809373)]
        void set_SelectedItemZ([In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// These three plot objects are get-only IDispatch children. Declaring them after the
        /// selection pairs keeps them in the vtable slots that follow those pairs.
        /// </summary>
        [DispId(1610809375)]
        object PlotHistogramsOfX { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809375)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(1610809376)]
        object Plot2DGraphOfXAndY { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809376)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(1610809377)]
        object Plot3DGraphOfXYZ { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809377)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// A normal read/write int property sits between explicit accessor pairs. The runtime maps
        /// each declaration to the next vtable slot whether it is written as a property or as
        /// methods.
        /// </summary>
        [DispId(1610809378)]
        int IncludeCaseNames { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809378)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809378)] [param: In] set; }
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1610809380)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_CustomPredictions();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1610809380)]
        void set_CustomPredictions([In, MarshalAs(UnmanagedType.Struct)] object pVal);
        [DispId(1610809382)]
        object PrintCustomPredictions { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809382)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1610809383)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SelectedOutputForPriorAssignment();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1610809383)]
        void set_SelectedOutputForPriorAssignment([In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// The three prior flags are separate int properties. This interface does not keep them
        /// mutually exclusive; whatever the server does when several are set shows up only in its
        /// results or HRESULT.
        /// </summary>
        [DispId(1610809385)]
        int UseDefaultPrior { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809385)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809385)] [param: In] set; }
        [DispId(1610809387)]
        int UseEqualPrior { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809387)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809387)] [param: In] set; }
        [DispId(1610809389)]
        int UseCustomPrior { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809389)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809389)] [param: In] set; }
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1610809391)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_CustomPrior();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1610809391)]
        void set_CustomPrior([In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// The double value is passed directly as an 8-byte floating-point number in both
        /// directions.
        /// </summary>
        [DispId(1610809393)]
        double Threshold { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809393)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809393)] [param: In] set; }
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1610809395)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_OutputForPosteriorPlot();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1610809395)]
        void set_OutputForPosteriorPlot([In, MarshalAs(UnmanagedType.Struct)] object pVal);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1610809397)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_InputForPosteriorPlot();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1610809397)]
        void set_InputForPosteriorPlot([In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// This interface does no range check between MinimumRange and MaximumRange. Setting them
        /// in either order reaches the server unchanged, one call at a time.
        /// </summary>
        [DispId(1610809399)]
        double MinimumRange { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809399)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809399)] [param: In] set; }
        [DispId(1610809401)]
        double MaximumRange { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809401)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809401)] [param: In] set; }
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1610809403)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_FixedIndependents();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1610809403)]
        void set_FixedIndependents([In, MarshalAs(UnmanagedType.Struct)] object pVal);
        [DispId(1610809405)]
        object PosteriorSpreadsheet { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809405)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(1610809406)]
        object PosteriorPlot { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809406)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// TypeLibFunc FHidden hides this getter from type-library browsers, but it keeps its
        /// vtable slot and stays callable from managed code like its neighbours.
        /// </summary>
        [DispId(1610809407)]
        object CodeGenerator { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(1610809407)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(1610809408)]
        object CodeGeneratorCLang { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809408)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(1610809409)]
        object CodeGeneratorSVB { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809409)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// This is the last slot in the interface. Any member added to match a newer type library
        /// must be appended after it, not inserted earlier.
        /// </summary>
        [DispId(1610809410)]
        object CodeGeneratorPMML { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809410)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
    }
}
