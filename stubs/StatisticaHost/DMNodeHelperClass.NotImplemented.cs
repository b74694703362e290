// Stand-in for the STATISTICA host application: the members of the data miner's node helper that no
// job uses yet. They throw.
using System;
using STATISTICADataMiner;

namespace StatisticaHost
{
    public partial class DMNodeHelperClass
    {
        DMNodeHelperStateFlags IDMNodeHelper.StateFlags { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        dynamic IDMNodeHelper.VarSelDialogFlags { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        STATISTICA.InputDescriptor IDMNodeHelper.GetInputDatasetStructure(DataMinerNode pThisNode, int InputId, out bool pbIsComplete) { throw new NotImplementedException(); }
        int IDMNodeHelper.GetInputDatasetUniqueValues(DataMinerNode pThisNode, int InputId, DMUniqueValuesOptions options, object variables, int maxNbValues, double maxVal, out object pvUniqueValues, out object pvLabels, out int pValidN, out double pMean, out double pStdDev) { throw new NotImplementedException(); }
        int IDMNodeHelper.HelpGetUniqueValues(STATISTICA.InputSpreadsheet pSpreadsheet, DMUniqueValuesOptions options, object variables, int maxNbValues, double maxVal, out object pvUniqueValues, out object pvLabels, out int pValidN, out double pMean, out double pStdDev) { throw new NotImplementedException(); }
        DataMinerNode IDMNodeHelper.GetDataSourceParent(DataMinerNode pThisNode, int InputId) { throw new NotImplementedException(); }
        IDMNode IDMNodeHelper.GetDMNode(DataMinerNode pNode) { throw new NotImplementedException(); }
        DataMinerNode IDMNodeHelper.FindDataMinerNode(IDMNode pDMNode) { throw new NotImplementedException(); }
        object IDMNodeHelper.GetModelProviders(DataMinerNode pThisNode) { throw new NotImplementedException(); }
        void IDMNodeHelper.DeployModel(DataMinerNode pThisNode, object nodeConfigVars, object deploymentNodeConfigVars, bool bCreateDeploymentNode) { throw new NotImplementedException(); }
        STATISTICA.Spreadsheet IDMNodeHelper.CopySpreadsheetStructure(string variables, STATISTICA.InputSpreadsheet pSource) { throw new NotImplementedException(); }
        STATISTICA.Spreadsheet IDMNodeHelper.CopySpreadsheetStructure2(string variables, int maxNumberOfRecords, STATISTICA.InputSpreadsheet pSource) { throw new NotImplementedException(); }
        string IDMNodeHelper.GetSQLCriteria(DataMinerNode pThisNode, string dcPath, bool runSilent) { throw new NotImplementedException(); }
        void IDMNodeHelper.GetVarSpecsForExtCol2(int dataSourceType, int columnType, int targetType, out int varType, out string format) { throw new NotImplementedException(); }
        bool IDMNodeHelper.IsVarSelByNumber(string selection) { throw new NotImplementedException(); }
        void IDMNodeHelper.CompactVariableSelectionString(string selection, STATISTICA.InputSpreadsheet pSpreadsheet, out string compacted) { throw new NotImplementedException(); }
        void IDMNodeHelper.GetNumberOfSelectedVariables(string selection, STATISTICA.InputSpreadsheet pSpreadsheet, out int count) { throw new NotImplementedException(); }
        object IDMNodeHelper.VariableCodesToArray(DataMinerNode pThisNode, int InputId, int variable, int maxCodes, string codes, ref object error) { throw new NotImplementedException(); }
        bool IDMNodeHelper.VarSelDialog1(DataMinerNode pThisNode, int InputId, int hwndParent, int flags, object categoriesSelectionPrompt, string title, string x_label, int x_min, int x_max, int x_sel, ref object x_select) { throw new NotImplementedException(); }
        bool IDMNodeHelper.VarSelDialog2(DataMinerNode pThisNode, int InputId, int hwndParent, int flags, bool optional, object categoriesSelectionPrompt, string title, string x_label, int x_min, int x_max, int x_sel, ref object x_select, string y_label, int y_min, int y_max, int y_sel, ref object y_select) { throw new NotImplementedException(); }
        bool IDMNodeHelper.VarSelDialog3(DataMinerNode pThisNode, int InputId, int hwndParent, int flags, bool optional, object categoriesSelectionPrompt, string title, string x_label, int x_min, int x_max, int x_sel, ref object x_select, string y_label, int y_min, int y_max, int y_sel, ref object y_select, string cat_label, int cat_min, int cat_max, int cat_sel, ref object cat_select) { throw new NotImplementedException(); }
        bool IDMNodeHelper.VarSelDialog4(DataMinerNode pThisNode, int InputId, int hwndParent, int flags, bool optional, object categoriesSelectionPrompt, string title, string x_label, int x_min, int x_max, int x_sel, ref object x_select, string y_label, int y_min, int y_max, int y_sel, ref object y_select, string cat_label, int cat_min, int cat_max, int cat_sel, ref object cat_select, string weight, int weight_cat_min, int weight_cat_max, int weight_cat_sel, ref object weight_cat_select) { throw new NotImplementedException(); }
        bool IDMNodeHelper.VarSelDialog5(DataMinerNode pThisNode, int InputId, int hwndParent, int flags, bool optional, object categoriesSelectionPrompt, string title, string x_label, int x_min, int x_max, int x_sel, ref object x_select, string y_label, int y_min, int y_max, int y_sel, ref object y_select, string cat_label, int cat_min, int cat_max, int cat_sel, ref object cat_select, string weight, int weight_cat_min, int weight_cat_max, int weight_cat_sel, ref object weight_cat_select, string label5, int min5, int max5, int sel5, ref object select5) { throw new NotImplementedException(); }
        bool IDMNodeHelper.VarSelDialog6(DataMinerNode pThisNode, int InputId, int hwndParent, int flags, bool optional, object categoriesSelectionPrompt, string title, string x_label, int x_min, int x_max, int x_sel, ref object x_select, string y_label, int y_min, int y_max, int y_sel, ref object y_select, string cat_label, int cat_min, int cat_max, int cat_sel, ref object cat_select, string weight, int weight_cat_min, int weight_cat_max, int weight_cat_sel, ref object weight_cat_select, string label5, int min5, int max5, int sel5, ref object select5, string label6, int min6, int max6, int sel6, ref object select6) { throw new NotImplementedException(); }
        bool IDMNodeHelper.VarSelDialogFromSpreadsheet1(STATISTICA.Spreadsheet pSpreadsheet, int hwndParent, int flags, object categoriesSelectionPrompt, string title, string x_label, int x_min, int x_max, int x_sel, ref object x_select) { throw new NotImplementedException(); }
        bool IDMNodeHelper.DoVariableSelection(DataMinerNode pThisNode, int InputId) { throw new NotImplementedException(); }
        bool IDMNodeHelper.SelectOneVariableDialog(DataMinerNode pThisNode, int InputId, int hwndParent, ref int variable) { throw new NotImplementedException(); }
        bool IDMNodeHelper.CodesSelectionDialog(DataMinerNode pThisNode, int InputId, int hwndParent, string title, int flags, object variables, object minCodes, object maxCodes, int rangeMin, int rangeMax, ref string codes) { throw new NotImplementedException(); }
        bool IDMNodeHelper.ReferenceValuesDialog(DataMinerNode pThisNode, int hwndParent, short posX, int variableCount, int flags, string values, int valuesLength, ref object refValues, double lowLimit, double highLimit, short decimals, double defaultValue, short option, string title, short helpId, string helpText) { throw new NotImplementedException(); }
        bool IDMNodeHelper.GetSelectionFromList(DataMinerNode pThisNode, int hwndParent, object items, int itemCount, int width, int minSelected, string title, string header, int headerFlags, string windowTitle, int flags, string helpText, int firstItem, int lastItem, ref object selectionInfo, ref object selection) { throw new NotImplementedException(); }
        bool IDMNodeHelper.SelectEnterpriseObject(DataMinerNode pThisNode, int hwndParent, string title, int objectTypes, int flags, string extension, ref string path) { throw new NotImplementedException(); }
        void IDMNodeHelper.EditRules(DataMinerNode pThisNode, int hwndParent, ref string rules, ref bool useAdvisor, out bool isXml) { throw new NotImplementedException(); }
        void IDMNodeHelper.EditVarSpecs(DataMinerNode pThisNode, int hwndParent, int flags, STATISTICA._Spreadsheet pSpreadsheet, out bool bChangesMade) { throw new NotImplementedException(); }
        bool IDMNodeHelper.DataMiningAnalysisFactorValues(int hwndParent, object names, ref object values) { throw new NotImplementedException(); }
        bool IDMNodeHelper.DataMiningAnalysisMisClassificationCosts(int hwndParent, object codes, ref object costs) { throw new NotImplementedException(); }
        bool IDMNodeHelper.DataMiningAnalysisPriorProbabilities(int hwndParent, object codes, ref object priors) { throw new NotImplementedException(); }
        bool IDMNodeHelper.DataMiningAnalysisStandardDeviations(int hwndParent, object variables, ref object stdDevs) { throw new NotImplementedException(); }
        void IDMNodeHelper.SetWindowIcon(DataMinerNode pThisNode, int hwnd) { throw new NotImplementedException(); }
        string IDMNodeHelper.LoadNodeDefaultOptions(string clsid) { throw new NotImplementedException(); }
        void IDMNodeHelper.SaveNodeDefaultOptions(string clsid, string xml) { throw new NotImplementedException(); }
        void IDMNodeHelper.Ifqkwxc(bool protect, string value, string key, out string result) { throw new NotImplementedException(); }
    }
}
