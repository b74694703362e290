/*
 * Declares the managed COM interop view of a MARSplines results object so that .NET code can drive
 * it through a runtime callable wrapper. Every member is an InternalCall stub with no managed
 * body, so each call goes straight to the native COM object. Callers write the VARIANT, int and
 * string inputs through the write-only setters and set the integer Include flags. They then read
 * the members that return IDispatch, each of which hands back another COM object for late-bound
 * use. The DispId on each member and the order of declaration must both match the native type
 * library, because dispatch callers bind by id and dual-interface early binding binds by vtable
 * slot order.
 */
namespace STAMARSplines
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Reflection;
    using System;
    
    
    /// <summary>
    /// ComImport means the runtime never looks for a managed implementation. An instance comes from
    /// a COM call and is cast to this interface, which makes the runtime query the native object
    /// for the GUID below. FDual with FDispatchable records that the native interface accepts both
    /// vtable and IDispatch calls. DefaultMember Name makes Name the default for late-bound
    /// callers. A ComImport interface gets its vtable only from the members it declares itself, not
    /// from C# interface inheritance, so inherited COM members must appear here in native order.
    /// That is why the members with ids 0 to 4 are listed first.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("C9E2C2B5-3D45-11D4-9FF4-00C04FA0D540")]
    [DefaultMemberAttribute("Name")]
    public interface MARSplinesResults : StaAnalysisDialog
    {
        
        /// <summary>
        /// Read only string property
        /// </summary>
        [DispId(0)]
        string Name
        {
            // The native side returns a BSTR, which the marshaler copies into a managed string and
            // then frees. A null BSTR arrives as null.
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read only object property
        /// </summary>
        [DispId(1)]
        object Application
        {
            // The returned interface pointer is wrapped in a runtime callable wrapper and typed as
            // object. Callers use late binding or cast it to a known interop interface, and a null
            // pointer arrives as null.
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read only object property
        /// </summary>
        [DispId(2)]
        object Parent
        {
            // Parent uses the same wrapping as Application. No member uses PreserveSig, so a
            // failing HRESULT from any call here, including OK and Cancel, is thrown as a
            // COMException. The int that OK returns is the native out-value, not the HRESULT.
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Method OK
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int OK();
        
        /// <summary>
        /// Method Cancel
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Cancel();
        
        /// <summary>
        /// Write-only Object property
        /// </summary>
        [DispId(5)]
        object ResultsSelection
        {
            // This setter has no getter, so a value written here cannot be read back through this
            // interface. MarshalAs Struct builds a VARIANT from the boxed argument: a string
            // becomes VT_BSTR, an int becomes VT_I4, and null becomes VT_EMPTY.
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// Write-only Object property
        /// </summary>
        [DispId(6)]
        object ResultsSelectionOption
        {
            // The argument is marshaled to a VARIANT as in ResultsSelection. Which VARIANT types
            // the native object accepts is settled on the native side, and a rejected value comes
            // back as a COMException.
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// Write-only Object property
        /// </summary>
        [DispId(7)]
        object ResultsVariables
        {
            // A managed array is sent as a SAFEARRAY inside the VARIANT. For example, new int[]
            // {1, 2, 3} arrives as a VT_I4 SAFEARRAY with three elements.
            [DispId(7)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// Write-only int property
        /// </summary>
        [DispId(8)]
        int ResultsOption
        {
            // Unlike the setters around it, this one takes a plain 32-bit int passed by value,
            // with no VARIANT wrapping.
            [DispId(8)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// Write-only Object property
        /// </summary>
        [DispId(9)]
        object ResultsCodes
        {
            // The argument is marshaled to a VARIANT in the same way as ResultsVariables, so
            // arrays travel as SAFEARRAYs.
            [DispId(9)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// Write-only string property
        /// </summary>
        [DispId(10)]
        string ResultsSaveFileName
        {
            // The managed string is copied into a newly allocated BSTR for the duration of the
            // call and freed afterwards. A null string is passed as a null BSTR.
            [DispId(10)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Write-only Object property
        /// </summary>
        [DispId(11)]
        object ResultsValues
        {
            // The argument is marshaled to a VARIANT like the other write-only object setters, and
            // it cannot be read back.
            [DispId(11)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// Write-only Object property
        /// </summary>
        [DispId(12)]
        object ResultsOutputFields
        {
            // This is the last of the write-only setters, which use consecutive ids from 5 to 12.
            [DispId(12)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// Int property
        /// </summary>
        [DispId(1610809344)]
        int IncludeInputs
        {
            // The getter returns the native out-value as an int. COM lets a get and put pair share
            // one DispId, which is why the getter and setter here carry the same id.
            [DispId(1610809344)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            // The setter passes the int by value. Each get and set pair takes two vtable slots, so
            // the next property's id is two higher.
            [DispId(1610809344)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// Int property
        /// </summary>
        [DispId(1610809346)]
        int IncludeOutputs
        {
            // The getter reads the flag through a vtable call to the native object.
            [DispId(1610809346)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            // The setter shares the getter's DispId. Nothing on the managed side checks the value,
            // so any int range check happens natively.
            [DispId(1610809346)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// Int property
        /// </summary>
        [DispId(1610809348)]
        int IncludePredictions
        {
            // The getter for IncludePredictions reads the native flag directly.
            [DispId(1610809348)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            // The setter writes the value straight through to the native object.
            [DispId(1610809348)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// Int property
        /// </summary>
        [DispId(1610809350)]
        int IncludeResiduals
        {
            // The getter is the same kind of plain int get as the other Include flags.
            [DispId(1610809350)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            // The setter is the same kind of plain int set as the other Include flags.
            [DispId(1610809350)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// Int property
        /// </summary>
        [DispId(1610809352)]
        int IncludeConfidence
        {
            // IncludeConfidence is the last get and set pair before the read-only object members.
            [DispId(1610809352)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            // From the next member on, ids rise by one for each read-only property and by two for
            // each property that also has a setter.
            [DispId(1610809352)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// Read only object property
        /// </summary>
        [DispId(1610809354)]
        object Summary
        {
            // Each read crosses the COM boundary and returns a wrapper over whatever IDispatch
            // object the native code supplies. Nothing is cached on the managed side.
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1610809354)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read only object property
        /// </summary>
        [DispId(1610809355)]
        object Coefficients
        {
            // The result is returned as an IDispatch wrapper, like Summary.
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1610809355)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read only object property
        /// </summary>
        [DispId(1610809356)]
        object RegressionStatistics
        {
            // The result is returned as an IDispatch wrapper, like Summary.
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1610809356)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read only object property
        /// </summary>
        [DispId(1610809357)]
        object GenerateMARSplinesEquations
        {
            // Despite the verb in its name, this is a get-only property and is read like the
            // others.
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1610809357)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read only object property
        /// </summary>
        [DispId(1610809358)]
        object DescriptiveStatistics
        {
            // The result is returned as an IDispatch wrapper.
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1610809358)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read only object property
        /// </summary>
        [DispId(1610809359)]
        object PredictionsAndResiduals
        {
            // The result is returned as an IDispatch wrapper.
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1610809359)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read only object property
        /// </summary>
        [DispId(1610809360)]
        object NumberOfReferences
        {
            // The return type is object behind IDispatch, not a number, so callers must query the
            // returned object to get any value.
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1610809360)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read only object property
        /// </summary>
        [DispId(1610809361)]
        object Histograms
        {
            // Histograms is the last IDispatch getter before the explicit get and set method
            // pairs.
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1610809361)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Getter of string property SelectOutputsForPlotting
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1610809362)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        string get_SelectOutputsForPlotting();
        
        /// <summary>
        /// Setter of string property SelectOutputsForPlotting
        /// </summary>
        [DispId(1610809362)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_SelectOutputsForPlotting([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// Getter of string property SelectedItemX
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1610809364)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        string get_SelectedItemX();
        
        /// <summary>
        /// Setter of string property SelectedItemX
        /// </summary>
        [DispId(1610809364)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_SelectedItemX([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// Getter of string property SelectedItemsY
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1610809366)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        string get_SelectedItemsY();
        
        /// <summary>
        /// Setter of string property SelectedItemsY
        /// </summary>
        [DispId(1610809366)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_SelectedItemsY([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// Getter of string property SelectedItemZ
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1610809368)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        string get_SelectedItemZ();
        
        /// <summary>
        /// Setter of string property SelectedItemZ
        /// </summary>
        [DispId(1610809368)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_SelectedItemZ([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// Read only object property
        /// </summary>
        [DispId(1610809370)]
        object PlotHistogramsOfX
        {
            // The four SpecialName get and set method pairs just above are not C# properties,
            // because each getter returns a BSTR while its setter takes a VARIANT. A C# property
            // needs one type for both accessors. Each getter is declared before its setter so that
            // the vtable slot order stays get then set.
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1610809370)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read only object property
        /// </summary>
        [DispId(1610809371)]
        object Plot2DGraphOfXAndY
        {
            // The result is returned as an IDispatch wrapper.
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1610809371)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read only object property
        /// </summary>
        [DispId(1610809372)]
        object Plot3DGraphOfXYZ
        {
            // The result is returned as an IDispatch wrapper, and its id continues one past
            // Plot2DGraphOfXAndY.
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1610809372)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Int property
        /// </summary>
        [DispId(1610809373)]
        int IncludeCaseNames
        {
            // IncludeCaseNames follows the same int get pattern as the earlier Include flags.
            [DispId(1610809373)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            // Its setter shares the id 1610809373, so the next member starts at 1610809375.
            [DispId(1610809373)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// Read only object property
        /// </summary>
        [DispId(1610809375)]
        object SavePredictionsAndResiduals
        {
            // The result is returned as an IDispatch wrapper.
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1610809375)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Getter of string property CustomPredictions
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1610809376)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        string get_CustomPredictions();
        
        /// <summary>
        /// Setter of string property CustomPredictions
        /// </summary>
        [DispId(1610809376)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_CustomPredictions([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// Read only object property
        /// </summary>
        [DispId(1610809378)]
        object PrintCustomPredictions
        {
            // CustomPredictions, declared just above, uses the same split as the plotting
            // selections: it returns a string but accepts a VARIANT. That pair takes the ids up to
            // this member's 1610809378.
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1610809378)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read only object property
        /// </summary>
        [DispId(1610809379)]
        object CodeGenerator
        {
            // FHidden marks this getter as hidden in the type library, which only hides it from
            // browsing tools. It can still be called through the interface or by DispId.
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1610809379)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
        }
        
        /// <summary>
        /// Read only object property
        /// </summary>
        [DispId(1610809380)]
        object CodeGeneratorCLang
        {
            // The result is returned as an IDispatch wrapper.
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1610809380)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read only object property
        /// </summary>
        [DispId(1610809381)]
        object CodeGeneratorSVB
        {
            // The result is returned as an IDispatch wrapper.
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1610809381)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read only object property
        /// </summary>
        [DispId(1610809382)]
        object CodeGeneratorPMML
        {
            // The result is returned as an IDispatch wrapper.
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1610809382)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Readonly int property
        /// </summary>
        [DispId(1610809383)]
        int GetStartPoint
        {
            // GetStartPoint is a read-only int with no setter, so assigning to it will not
            // compile.
            [DispId(1610809383)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read only object property
        /// </summary>
        [DispId(1610809384)]
        object CodeGeneratorSAS
        {
            // The CodeGenerator getters are separate vtable slots, so their relative order must
            // not change.
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1610809384)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read only object property
        /// </summary>
        [DispId(1610809385)]
        object CodeGeneratorCSharp
        {
            // The result is returned as an IDispatch wrapper.
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1610809385)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read only object property
        /// </summary>
        [DispId(1610809386)]
        object CodeGeneratorSQL
        {
            // The result is returned as an IDispatch wrapper.
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1610809386)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read only object property
        /// </summary>
        [DispId(1610809387)]
        object CodeGeneratorJava
        {
            // The result is returned as an IDispatch wrapper.
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1610809387)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read only object property
        /// </summary>
        [DispId(1610809388)]
        object CodeGeneratorUDF
        {
            // The result is returned as an IDispatch wrapper.
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1610809388)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read only object property
        /// </summary>
        [DispId(1610809389)]
        object CodeGeneratorTeradata
        {
            // This is the final slot. Any member added to the native interface has to be appended
            // after it with the matching DispId, or early-bound calls will land on the wrong
            // method.
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1610809389)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
}
