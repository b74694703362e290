#pragma warning disable 1591

namespace STAMachineLearning
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// The Guid must equal the interface ID the COM server answers to. Casting a runtime callable
    /// wrapper to this type calls QueryInterface with it, and a mismatch makes the cast throw
    /// InvalidCastException.
    /// </summary>
    [ComImport()]
    [Guid("C9E2C2BC-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [DefaultMember("Name")]
    public interface MachineLearningStartup : StaAnalysisDialog
    {
        
        /// <summary>
        /// DispId 0 is the dispatch default value, which DefaultMember("Name") mirrors, so a
        /// late-bound read of the object itself yields Name.
        /// </summary>
        [DispId(0)]
        new string Name
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        [DispId(1)]
        new object Application
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        [DispId(2)]
        new object Parent
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// PreserveSig is not set, so a failing HRESULT from the server surfaces as an exception,
        /// and the int is the method's return value rather than a status code.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new int OK();
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new void Cancel();
        
        /// <summary>
        /// Only setters are declared, so these result settings are write-only from .NET. The order
        /// of declarations, not the DispIds, fixes their vtable slots.
        /// </summary>
        [DispId(5)]
        new object ResultsSelection
        {
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        [DispId(6)]
        new object ResultsSelectionOption
        {
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        [DispId(7)]
        new object ResultsVariables
        {
            [DispId(7)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        [DispId(8)]
        new int ResultsOption
        {
            [DispId(8)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        [DispId(9)]
        new object ResultsCodes
        {
            [DispId(9)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        [DispId(10)]
        new string ResultsSaveFileName
        {
            [DispId(10)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        [DispId(11)]
        new object ResultsValues
        {
            [DispId(11)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        [DispId(12)]
        new object ResultsOutputFields
        {
            [DispId(12)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        /// <summary>
        /// The one member added here. Its get and set share one DispId, and ComAliasName records
        /// the type-library alias that the enum type stands for.
        /// </summary>
        [DispId(1610809344)]
        [ComAliasName("STAMachineLearning.MLTypeOfAnalysis")]
        MLTypeOfAnalysis TypeOfAnalysis
        {
            [return: ComAliasName("STAMachineLearning.MLTypeOfAnalysis")]
            [DispId(1610809344)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [param: ComAliasName("STAMachineLearning.MLTypeOfAnalysis")]
            [DispId(1610809344)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
    }
}
