using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STATISTICADataMiner
{
    /// <summary>
    /// The workspace's helper that it hands to every node (IDMNode, IConsumeModel): input data,
    /// variable and code selection dialogs, model providers: the members the nodes call. Like
    /// IDMNode it is IUnknown-only; its Guid is not confirmed.
    /// </summary>
    [ComImport]
    [Guid("D66D3DA1-53F3-442B-8778-8FDB7D7914B7")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDMNodeHelper
    {
        DMNodeHelperStateFlags StateFlags { get; [param: In] set; }

        int GetInputDataSourceCount([In, MarshalAs(UnmanagedType.Interface)] DataMinerNode pThisNode);

        [return: MarshalAs(UnmanagedType.Interface)]
        STATISTICA.InputDescriptor GetInputDatasetStructure([In, MarshalAs(UnmanagedType.Interface)] DataMinerNode pThisNode, [In] int InputId, out bool pbIsComplete);

        [return: MarshalAs(UnmanagedType.Interface)]
        STATISTICA.InputSpreadsheet GetInputDatasetStructure2([In, MarshalAs(UnmanagedType.Interface)] DataMinerNode pThisNode, [In] int InputId, out bool HasSelectionCondition);

        int GetInputDatasetUniqueValues([In, MarshalAs(UnmanagedType.Interface)] DataMinerNode pThisNode, [In] int InputId, [In] DMUniqueValuesOptions options, [In, MarshalAs(UnmanagedType.Struct)] object variables, [In] int maxNbValues, [In] double maxVal, [MarshalAs(UnmanagedType.Struct)] out object pvUniqueValues, [MarshalAs(UnmanagedType.Struct)] out object pvLabels, out int pValidN, out double pMean, out double pStdDev);

        int HelpGetUniqueValues([In, MarshalAs(UnmanagedType.Interface)] STATISTICA.InputSpreadsheet pSpreadsheet, [In] DMUniqueValuesOptions options, [In, MarshalAs(UnmanagedType.Struct)] object variables, [In] int maxNbValues, [In] double maxVal, [MarshalAs(UnmanagedType.Struct)] out object pvUniqueValues, [MarshalAs(UnmanagedType.Struct)] out object pvLabels, out int pValidN, out double pMean, out double pStdDev);

        [return: MarshalAs(UnmanagedType.Interface)]
        DataMinerNode GetDataSourceParent([In, MarshalAs(UnmanagedType.Interface)] DataMinerNode pThisNode, [In] int InputId);

        [return: MarshalAs(UnmanagedType.Interface)]
        IDMNode GetDMNode([In, MarshalAs(UnmanagedType.Interface)] DataMinerNode pNode);

        [return: MarshalAs(UnmanagedType.Interface)]
        DataMinerNode FindDataMinerNode([In, MarshalAs(UnmanagedType.Interface)] IDMNode pDMNode);

        [return: MarshalAs(UnmanagedType.Struct)]
        object GetModelProviders([In, MarshalAs(UnmanagedType.Interface)] DataMinerNode pThisNode);

        void DeployModel([In, MarshalAs(UnmanagedType.Interface)] DataMinerNode pThisNode, [In, MarshalAs(UnmanagedType.Struct)] object nodeConfigVars, [In, MarshalAs(UnmanagedType.Struct)] object deploymentNodeConfigVars, [In] bool bCreateDeploymentNode);

        [return: MarshalAs(UnmanagedType.Interface)]
        STATISTICA.Spreadsheet CopySpreadsheetStructure([In, MarshalAs(UnmanagedType.BStr)] string variables, [In, MarshalAs(UnmanagedType.Interface)] STATISTICA.InputSpreadsheet pSource);

        [return: MarshalAs(UnmanagedType.Interface)]
        STATISTICA.Spreadsheet CopySpreadsheetStructure2([In, MarshalAs(UnmanagedType.BStr)] string variables, [In] int maxNumberOfRecords, [In, MarshalAs(UnmanagedType.Interface)] STATISTICA.InputSpreadsheet pSource);

        [return: MarshalAs(UnmanagedType.BStr)]
        string GetSQLCriteria([In, MarshalAs(UnmanagedType.Interface)] DataMinerNode pThisNode, [In, MarshalAs(UnmanagedType.BStr)] string dcPath, [In] bool runSilent);

        void GetVarSpecsForExtCol2([In] int dataSourceType, [In] int columnType, [In] int targetType, out int varType, [MarshalAs(UnmanagedType.BStr)] out string format);

        /// <summary>
        /// Variable lists: a selection string (names or numbers) to an array, back to its short
        /// macro form, and its count, against the spreadsheet the variables belong to.
        /// </summary>
        bool IsVarSelByNumber([In, MarshalAs(UnmanagedType.BStr)] string selection);

        void VariableSelectionStringToArray([In] bool byName, [In, MarshalAs(UnmanagedType.BStr)] string selection, [In, MarshalAs(UnmanagedType.Interface)] STATISTICA.InputSpreadsheet pSpreadsheet, [MarshalAs(UnmanagedType.Struct)] out object variables);

        void CompactVariableSelectionString([In, MarshalAs(UnmanagedType.BStr)] string selection, [In, MarshalAs(UnmanagedType.Interface)] STATISTICA.InputSpreadsheet pSpreadsheet, [MarshalAs(UnmanagedType.BStr)] out string compacted);

        void GetNumberOfSelectedVariables([In, MarshalAs(UnmanagedType.BStr)] string selection, [In, MarshalAs(UnmanagedType.Interface)] STATISTICA.InputSpreadsheet pSpreadsheet, out int count);

        [return: MarshalAs(UnmanagedType.Struct)]
        object VariableCodesToArray([In, MarshalAs(UnmanagedType.Interface)] DataMinerNode pThisNode, [In] int InputId, [In] int variable, [In] int maxCodes, [In, MarshalAs(UnmanagedType.BStr)] string codes, [MarshalAs(UnmanagedType.Struct)] ref object error);

        /// <summary>
        /// Variable selection dialogs with one to six lists. Each list has a label, the least and
        /// most variables it takes, a selection flag and the selection, given and returned by ref.
        /// The result is false when the user cancels.
        /// </summary>
        bool VarSelDialog1([In, MarshalAs(UnmanagedType.Interface)] DataMinerNode pThisNode, [In] int InputId, [In] int hwndParent, [In] int flags, [In, MarshalAs(UnmanagedType.Struct)] object categoriesSelectionPrompt, [In, MarshalAs(UnmanagedType.BStr)] string title,
            [In, MarshalAs(UnmanagedType.BStr)] string x_label, [In] int x_min, [In] int x_max, [In] int x_sel, [MarshalAs(UnmanagedType.Struct)] ref object x_select);

        bool VarSelDialog2([In, MarshalAs(UnmanagedType.Interface)] DataMinerNode pThisNode, [In] int InputId, [In] int hwndParent, [In] int flags, [In] bool optional, [In, MarshalAs(UnmanagedType.Struct)] object categoriesSelectionPrompt, [In, MarshalAs(UnmanagedType.BStr)] string title,
            [In, MarshalAs(UnmanagedType.BStr)] string x_label, [In] int x_min, [In] int x_max, [In] int x_sel, [MarshalAs(UnmanagedType.Struct)] ref object x_select,
            [In, MarshalAs(UnmanagedType.BStr)] string y_label, [In] int y_min, [In] int y_max, [In] int y_sel, [MarshalAs(UnmanagedType.Struct)] ref object y_select);

        bool VarSelDialog3([In, MarshalAs(UnmanagedType.Interface)] DataMinerNode pThisNode, [In] int InputId, [In] int hwndParent, [In] int flags, [In] bool optional, [In, MarshalAs(UnmanagedType.Struct)] object categoriesSelectionPrompt, [In, MarshalAs(UnmanagedType.BStr)] string title,
            [In, MarshalAs(UnmanagedType.BStr)] string x_label, [In] int x_min, [In] int x_max, [In] int x_sel, [MarshalAs(UnmanagedType.Struct)] ref object x_select,
            [In, MarshalAs(UnmanagedType.BStr)] string y_label, [In] int y_min, [In] int y_max, [In] int y_sel, [MarshalAs(UnmanagedType.Struct)] ref object y_select,
            [In, MarshalAs(UnmanagedType.BStr)] string cat_label, [In] int cat_min, [In] int cat_max, [In] int cat_sel, [MarshalAs(UnmanagedType.Struct)] ref object cat_select);

        bool VarSelDialog4([In, MarshalAs(UnmanagedType.Interface)] DataMinerNode pThisNode, [In] int InputId, [In] int hwndParent, [In] int flags, [In] bool optional, [In, MarshalAs(UnmanagedType.Struct)] object categoriesSelectionPrompt, [In, MarshalAs(UnmanagedType.BStr)] string title,
            [In, MarshalAs(UnmanagedType.BStr)] string x_label, [In] int x_min, [In] int x_max, [In] int x_sel, [MarshalAs(UnmanagedType.Struct)] ref object x_select,
            [In, MarshalAs(UnmanagedType.BStr)] string y_label, [In] int y_min, [In] int y_max, [In] int y_sel, [MarshalAs(UnmanagedType.Struct)] ref object y_select,
            [In, MarshalAs(UnmanagedType.BStr)] string cat_label, [In] int cat_min, [In] int cat_max, [In] int cat_sel, [MarshalAs(UnmanagedType.Struct)] ref object cat_select,
            [In, MarshalAs(UnmanagedType.BStr)] string weight, [In] int weight_cat_min, [In] int weight_cat_max, [In] int weight_cat_sel, [MarshalAs(UnmanagedType.Struct)] ref object weight_cat_select);

        bool VarSelDialog5([In, MarshalAs(UnmanagedType.Interface)] DataMinerNode pThisNode, [In] int InputId, [In] int hwndParent, [In] int flags, [In] bool optional, [In, MarshalAs(UnmanagedType.Struct)] object categoriesSelectionPrompt, [In, MarshalAs(UnmanagedType.BStr)] string title,
            [In, MarshalAs(UnmanagedType.BStr)] string x_label, [In] int x_min, [In] int x_max, [In] int x_sel, [MarshalAs(UnmanagedType.Struct)] ref object x_select,
            [In, MarshalAs(UnmanagedType.BStr)] string y_label, [In] int y_min, [In] int y_max, [In] int y_sel, [MarshalAs(UnmanagedType.Struct)] ref object y_select,
            [In, MarshalAs(UnmanagedType.BStr)] string cat_label, [In] int cat_min, [In] int cat_max, [In] int cat_sel, [MarshalAs(UnmanagedType.Struct)] ref object cat_select,
            [In, MarshalAs(UnmanagedType.BStr)] string weight, [In] int weight_cat_min, [In] int weight_cat_max, [In] int weight_cat_sel, [MarshalAs(UnmanagedType.Struct)] ref object weight_cat_select,
            [In, MarshalAs(UnmanagedType.BStr)] string label5, [In] int min5, [In] int max5, [In] int sel5, [MarshalAs(UnmanagedType.Struct)] ref object select5);

        bool VarSelDialog6([In, MarshalAs(UnmanagedType.Interface)] DataMinerNode pThisNode, [In] int InputId, [In] int hwndParent, [In] int flags, [In] bool optional, [In, MarshalAs(UnmanagedType.Struct)] object categoriesSelectionPrompt, [In, MarshalAs(UnmanagedType.BStr)] string title,
            [In, MarshalAs(UnmanagedType.BStr)] string x_label, [In] int x_min, [In] int x_max, [In] int x_sel, [MarshalAs(UnmanagedType.Struct)] ref object x_select,
            [In, MarshalAs(UnmanagedType.BStr)] string y_label, [In] int y_min, [In] int y_max, [In] int y_sel, [MarshalAs(UnmanagedType.Struct)] ref object y_select,
            [In, MarshalAs(UnmanagedType.BStr)] string cat_label, [In] int cat_min, [In] int cat_max, [In] int cat_sel, [MarshalAs(UnmanagedType.Struct)] ref object cat_select,
            [In, MarshalAs(UnmanagedType.BStr)] string weight, [In] int weight_cat_min, [In] int weight_cat_max, [In] int weight_cat_sel, [MarshalAs(UnmanagedType.Struct)] ref object weight_cat_select,
            [In, MarshalAs(UnmanagedType.BStr)] string label5, [In] int min5, [In] int max5, [In] int sel5, [MarshalAs(UnmanagedType.Struct)] ref object select5,
            [In, MarshalAs(UnmanagedType.BStr)] string label6, [In] int min6, [In] int max6, [In] int sel6, [MarshalAs(UnmanagedType.Struct)] ref object select6);

        bool VarSelDialogFromSpreadsheet1([In, MarshalAs(UnmanagedType.Interface)] STATISTICA.Spreadsheet pSpreadsheet, [In] int hwndParent, [In] int flags, [In, MarshalAs(UnmanagedType.Struct)] object categoriesSelectionPrompt, [In, MarshalAs(UnmanagedType.BStr)] string title,
            [In, MarshalAs(UnmanagedType.BStr)] string x_label, [In] int x_min, [In] int x_max, [In] int x_sel, [MarshalAs(UnmanagedType.Struct)] ref object x_select);

        bool DoVariableSelection([In, MarshalAs(UnmanagedType.Interface)] DataMinerNode pThisNode, [In] int InputId);

        bool SelectOneVariableDialog([In, MarshalAs(UnmanagedType.Interface)] DataMinerNode pThisNode, [In] int InputId, [In] int hwndParent, ref int variable);

        /// <summary>
        /// Code selection for the given variables; the codes come back as a string by ref.
        /// </summary>
        bool CodesSelectionDialog([In, MarshalAs(UnmanagedType.Interface)] DataMinerNode pThisNode, [In] int InputId, [In] int hwndParent, [In, MarshalAs(UnmanagedType.BStr)] string title, [In] int flags, [In, MarshalAs(UnmanagedType.Struct)] object variables, [In, MarshalAs(UnmanagedType.Struct)] object minCodes, [In, MarshalAs(UnmanagedType.Struct)] object maxCodes, [In] int rangeMin, [In] int rangeMax, [MarshalAs(UnmanagedType.BStr)] ref string codes);

        bool ReferenceValuesDialog([In, MarshalAs(UnmanagedType.Interface)] DataMinerNode pThisNode, [In] int hwndParent, [In] short posX, [In] int variableCount, [In] int flags, [In, MarshalAs(UnmanagedType.BStr)] string values, [In] int valuesLength, [MarshalAs(UnmanagedType.Struct)] ref object refValues, [In] double lowLimit, [In] double highLimit, [In] short decimals, [In] double defaultValue, [In] short option, [In, MarshalAs(UnmanagedType.BStr)] string title, [In] short helpId, [In, MarshalAs(UnmanagedType.BStr)] string helpText);

        bool GetSelectionFromList([In, MarshalAs(UnmanagedType.Interface)] DataMinerNode pThisNode, [In] int hwndParent, [In, MarshalAs(UnmanagedType.Struct)] object items, [In] int itemCount, [In] int width, [In] int minSelected, [In, MarshalAs(UnmanagedType.BStr)] string title, [In, MarshalAs(UnmanagedType.BStr)] string header, [In] int headerFlags, [In, MarshalAs(UnmanagedType.BStr)] string windowTitle, [In] int flags, [In, MarshalAs(UnmanagedType.BStr)] string helpText, [In] int firstItem, [In] int lastItem, [MarshalAs(UnmanagedType.Struct)] ref object selectionInfo, [MarshalAs(UnmanagedType.Struct)] ref object selection);

        bool SelectEnterpriseObject([In, MarshalAs(UnmanagedType.Interface)] DataMinerNode pThisNode, [In] int hwndParent, [In, MarshalAs(UnmanagedType.BStr)] string title, [In] int objectTypes, [In] int flags, [In, MarshalAs(UnmanagedType.BStr)] string extension, [MarshalAs(UnmanagedType.BStr)] ref string path);

        void EditRules([In, MarshalAs(UnmanagedType.Interface)] DataMinerNode pThisNode, [In] int hwndParent, [MarshalAs(UnmanagedType.BStr)] ref string rules, ref bool useAdvisor, out bool isXml);

        void EditVarSpecs([In, MarshalAs(UnmanagedType.Interface)] DataMinerNode pThisNode, [In] int hwndParent, [In] int flags, [In, MarshalAs(UnmanagedType.Interface)] STATISTICA._Spreadsheet pSpreadsheet, out bool bChangesMade);

        /// <summary>
        /// Grids for analysis settings: values per factor, misclassification costs, prior
        /// probabilities, standard deviations. The grid comes back by ref; false on cancel.
        /// </summary>
        bool DataMiningAnalysisFactorValues([In] int hwndParent, [In, MarshalAs(UnmanagedType.Struct)] object names, [MarshalAs(UnmanagedType.Struct)] ref object values);

        bool DataMiningAnalysisMisClassificationCosts([In] int hwndParent, [In, MarshalAs(UnmanagedType.Struct)] object codes, [MarshalAs(UnmanagedType.Struct)] ref object costs);

        bool DataMiningAnalysisPriorProbabilities([In] int hwndParent, [In, MarshalAs(UnmanagedType.Struct)] object codes, [MarshalAs(UnmanagedType.Struct)] ref object priors);

        bool DataMiningAnalysisStandardDeviations([In] int hwndParent, [In, MarshalAs(UnmanagedType.Struct)] object variables, [MarshalAs(UnmanagedType.Struct)] ref object stdDevs);

        void SetWindowIcon([In, MarshalAs(UnmanagedType.Interface)] DataMinerNode pThisNode, [In] int hwnd);

        [return: MarshalAs(UnmanagedType.BStr)]
        string LoadNodeDefaultOptions([In, MarshalAs(UnmanagedType.BStr)] string clsid);

        void SaveNodeDefaultOptions([In, MarshalAs(UnmanagedType.BStr)] string clsid, [In, MarshalAs(UnmanagedType.BStr)] string xml);

        /// <summary>
        /// The host's own string protection, under the name its callers use: true protects value
        /// with key, false restores it; the result comes back in result.
        /// </summary>
        void Ifqkwxc([In] bool protect, [In, MarshalAs(UnmanagedType.BStr)] string value, [In, MarshalAs(UnmanagedType.BStr)] string key, [MarshalAs(UnmanagedType.BStr)] out string result);

        // Used by sta_net_DMModel; DispIds and types not confirmed.
        dynamic VarSelDialogFlags { get; set; }
    }
}
