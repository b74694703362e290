/*
 * Declares a COM-imported dual interface for an analysis dialog, plus two numbered enumerations.
 * The interface has no .NET body. Each member is InternalCall, so the runtime forwards the call to
 * the COM object behind the runtime-callable wrapper. Late-bound calls find a member by its
 * DispId, and early-bound calls find it by its position in the vtable. A caller can read Name,
 * Application and Parent, set values through the write-only Results properties, and invoke OK or
 * Cancel. Nothing in this file ties either enum to the interface.
 */
namespace STAVGLM {
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Dual plus dispatchable means a client may call through the vtable or through IDispatch by
    /// DispId. Because of the vtable path, members must keep their declared order and signatures.
    /// The Guid must match the interface id the COM object answers to, or casting to this interface
    /// fails with InvalidCastException.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("c9e2a04e-3d45-11d4-9ff4-00c04fa0d540")]
    [DefaultMember("Name")]
    [ComImport()]
    public interface StaAnalysisDialog {
        
        /// <summary>
        /// DispId 0 is the dispatch default value, which DefaultMember also names, so a late-bound
        /// caller that uses the object itself as a value gets Name, returned as a BSTR converted to
        /// a .NET string.
        /// </summary>
        [DispId(0)]
        string Name {
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Application and Parent come back as raw IDispatch pointers typed object, so a caller
        /// must cast them to a known interface or bind late to use them.
        /// </summary>
        [DispId(1)]
        object Application {
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        
        [DispId(2)]
        object Parent {
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// OK passes back an int and Cancel passes back nothing; a failing HRESULT from either
        /// surfaces as a COMException rather than as a return value.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int OK();
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Cancel();
        
        /// <summary>
        /// This and the other object-typed Results properties are set-only and marshal their value
        /// as a VARIANT, so a caller can pass a number, a string or an array. The interface never
        /// reads them back, and the COM object decides what contents it accepts.
        /// </summary>
        [DispId(5)]
        object ResultsSelection {
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        [DispId(6)]
        object ResultsSelectionOption {
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        [DispId(7)]
        object ResultsVariables {
            [DispId(7)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// ResultsOption alone takes a plain int instead of a VARIANT, so it cannot carry an array
        /// or a string.
        /// </summary>
        [DispId(8)]
        int ResultsOption {
            [DispId(8)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [DispId(9)]
        object ResultsCodes {
            [DispId(9)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// The file name crosses as a BSTR, and the COM object decides which path forms it accepts.
        /// </summary>
        [DispId(10)]
        string ResultsSaveFileName {
            [DispId(10)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(11)]
        object ResultsValues {
            [DispId(11)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        [DispId(12)]
        object ResultsOutputFields {
            [DispId(12)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
    }
    
    /// <summary>
    /// Members run from 0 to 14 without gaps. Any code that stores or exchanges them as raw ints
    /// relies on these exact numbers, so inserting or reordering members would shift them.
    /// </summary>
    public enum __MIDL___MIDL_itf_VGLM_0000_0000_0001 {
        
        scGlmCaseNumbers = 0,
        
        scGlmObserved = 1,
        
        scGlmPredicted = 2,
        
        scGlmResidual = 3,
        
        scGlmStdErrorsOfPredicted = 4,
        
        scGlmStandardPredicted = 5,
        
        scGlmStandardResidual = 6,
        
        scGlmStudentizedResidual = 7,
        
        scGlmLeverage = 8,
        
        scGlmDeletedResidual = 9,
        
        scGlmStudentizedDeletedResidual = 10,
        
        scGlmMahalanobisDistance = 11,
        
        scGlmCookDistance = 12,
        
        scGlmDFFITS = 13,
        
        scGlmStandardizedDFFITS = 14,
    }
    
    /// <summary>
    /// Members run from 0 to 17 consecutively. This range overlaps the first enum's 0 to 14, so a
    /// bare int does not tell which list a value belongs to.
    /// </summary>
    public enum __MIDL___MIDL_itf_VGLM_0000_0000_0002 {
        
        scGlmPlotObserved = 0,
        
        scGlmPlotPredicted = 1,
        
        scGlmPlotResidual = 2,
        
        scGlmPlotStandardErrorOfPredicted = 3,
        
        scGlmPlotLowerPredictionInterval = 4,
        
        scGlmPlotUpperPredictionInterval = 5,
        
        scGlmPlotLowerConfidenceLimit = 6,
        
        scGlmPlotUpperConfidenceLimit = 7,
        
        scGlmPlotStandardPred = 8,
        
        scGlmPlotStandardResid = 9,
        
        scGlmPlotStudentizedResid = 10,
        
        scGlmPlotLeverage = 11,
        
        scGlmPlotDeletedResidual = 12,
        
        scGlmPlotStudentizedDeletedResid = 13,
        
        scGlmPlotMahalanobisDistance = 14,
        
        scGlmPlotCookDistance = 15,
        
        scGlmPlotDffits = 16,
        
        scGlmPlotstandardDffits = 17,
    }
}
