/*
 * Declares the managed view of a dual COM interface for a simulation profiler dialog, so .NET
 * calls reach the native object either through its vtable or through IDispatch by each member's
 * DispId. Settings go in through setters and paired set_ methods, OK and Cancel act on the dialog,
 * and result objects come back as IDispatch references. Strings travel as BSTR, plain objects as
 * VARIANT and returned objects as IDispatch pointers. Member order fixes the vtable slots, so
 * inserting or reordering members shifts every later call.
 */
using System;
using System.Runtime.InteropServices;

namespace STASimulationAndRisk
{
    /// <summary>
    /// The GUID must match the native interface ID, because a cast from a COM object to this type
    /// is checked with QueryInterface on it.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("C9E2C3AC-3D45-11D4-9FF4-00C04FA0D540")]
    public interface SRASimulationProfiler : StaAnalysisDialog
    {
        /// <summary>
        /// DispIds 0 to 12 are declared here in order because an imported COM interface builds its
        /// vtable only from its own members, not from inherited ones.
        /// </summary>
        [DispId(0)]
        string Name { [DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(1)]
        object Application { [DispId(1)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(2)]
        object Parent { [DispId(2)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// OK returns an int from the native call, while a failing HRESULT surfaces as a
        /// COMException rather than through this value.
        /// </summary>
        [DispId(3)]
        int OK();

        [DispId(4)]
        void Cancel();

        /// <summary>
        /// The Results members are write-only: values are marshaled as VARIANT, so a scalar or an
        /// array can be passed, but nothing can be read back.
        /// </summary>
        [DispId(5)]
        object ResultsSelection { [DispId(5)] [param: In] [param: MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(6)]
        object ResultsSelectionOption { [DispId(6)] [param: In] [param: MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(7)]
        object ResultsVariables { [DispId(7)] [param: In] [param: MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(8)]
        int ResultsOption { [DispId(8)] [param: In] set; }
        [DispId(9)]
        object ResultsCodes { [DispId(9)] [param: In] [param: MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(10)]
        string ResultsSaveFileName { [DispId(10)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(11)]
        object ResultsValues { [DispId(11)] [param: In] [param: MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(12)]
        object ResultsOutputFields { [DispId(12)] [param: In] [param: MarshalAs(UnmanagedType.Struct)] set; }

        /// <summary>
        /// FHidden hides this setter from type browsers, but it can still be called.
        /// </summary>
        [DispId(1610809344)]
        object InputCorrMatrix
        {
            [DispId(1610809344)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// LoadModels, LSL, USL, Target, PredictionFormula and StdDevY are split into get_ and set_
        /// methods because the getter yields a BSTR while the setter takes a VARIANT, and a C#
        /// property needs one type for both. Each pair shares one DispId, like a COM propget and
        /// propput.
        /// </summary>
        [DispId(1610809345)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_LoadModels();
        [DispId(1610809345)]
        void set_LoadModels([In] [MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// Both directions use VARIANT, so a value read back arrives as object and the caller must
        /// cast it.
        /// </summary>
        [DispId(1610809347)]
        object UserDefinedDesignMatrixValues
        {
            [DispId(1610809347)] [return: MarshalAs(UnmanagedType.Struct)] get;
            [DispId(1610809347)] [param: In] [param: MarshalAs(UnmanagedType.Struct)] set;
        }
        [DispId(1610809349)]
        object UserDefinedDesignMatrixValuesY
        {
            [DispId(1610809349)] [return: MarshalAs(UnmanagedType.Struct)] get;
            [DispId(1610809349)] [param: In] [param: MarshalAs(UnmanagedType.Struct)] set;
        }

        /// <summary>
        /// IndexerName exposes this indexer as VariableDistributionParams, a parameterized property
        /// keyed by the int iID.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("VariableDistributionParams")]
        [DispId(1610809351)]
        object this[[In] int iID]
        {
            [DispId(1610809351)] [return: MarshalAs(UnmanagedType.Struct)] get;
            [DispId(1610809351)] [param: In] [param: MarshalAs(UnmanagedType.Struct)] set;
        }

        [DispId(1610809353)]
        int NumberOfSamples { [DispId(1610809353)] get; [DispId(1610809353)] [param: In] set; }
        [DispId(1610809355)]
        int DependentforResult { [DispId(1610809355)] get; [DispId(1610809355)] [param: In] set; }

        [DispId(1610809357)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_LSL();
        [DispId(1610809357)]
        void set_LSL([In] [MarshalAs(UnmanagedType.Struct)] object pVal);

        [DispId(1610809359)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_USL();
        [DispId(1610809359)]
        void set_USL([In] [MarshalAs(UnmanagedType.Struct)] object pVal);

        [DispId(1610809361)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Target();
        [DispId(1610809361)]
        void set_Target([In] [MarshalAs(UnmanagedType.Struct)] object pVal);

        [DispId(1610809363)]
        object CapabilityStats { [DispId(1610809363)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809364)]
        object SummaryStats { [DispId(1610809364)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809365)]
        object SummaryGraph { [DispId(1610809365)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809366)]
        int IsAutoUpdateSameSheet { [DispId(1610809366)] get; [DispId(1610809366)] [param: In] set; }

        [DispId(1610809368)]
        object SimulationResults { [DispId(1610809368)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809369)]
        object DefectProfile { [DispId(1610809369)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809370)]
        int IsEditCorrelation { [DispId(1610809370)] get; [DispId(1610809370)] [param: In] set; }

        [DispId(1610809372)]
        int DependentNoise { [DispId(1610809372)] get; [DispId(1610809372)] [param: In] set; }

        /// <summary>
        /// There is no setter, so this value can only be read.
        /// </summary>
        [DispId(1610809374)]
        int FitBestDistributions { [DispId(1610809374)] get; }

        [DispId(1610809375)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_PredictionFormula();
        [DispId(1610809375)]
        void set_PredictionFormula([In] [MarshalAs(UnmanagedType.Struct)] object pVal);

        [DispId(1610809377)]
        int IsSeedRandomNumber { [DispId(1610809377)] get; [DispId(1610809377)] [param: In] set; }

        [DispId(1610809379)]
        int RandomSeedNumber { [DispId(1610809379)] get; [DispId(1610809379)] [param: In] set; }

        [DispId(1610809381)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_StdDevY();
        [DispId(1610809381)]
        void set_StdDevY([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
    }
}
