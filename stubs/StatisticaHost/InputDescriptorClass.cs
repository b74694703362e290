// Stand-in for the STATISTICA host application: an input descriptor, which names the data source
// (a spreadsheet) of a node's input or downstream document. It keeps the data source only; a clone is
// a new descriptor over other data.
using System;
using STATISTICA;

namespace StatisticaHost
{
    public partial class InputDescriptorClass : InputDescriptor
    {
        private InputSpreadsheet dataSource;

        public InputSpreadsheet DataSource
        {
            get => dataSource;
            set => dataSource = (InputSpreadsheet)ComClasses.Unwrap(value);
        }

        // A clone is a new descriptor over the data given, whatever the clone type.
        public InputDescriptor Clone(object pSS, InputDescriptorCloneType cloneType) => new InputDescriptorClass { DataSource = (InputSpreadsheet)ComClasses.Unwrap(pSS) };

        System.Array _InputDescriptor.get_SourceId() { throw new NotImplementedException(); }
        string _InputDescriptor.get_PredictorCodesString(int IVindex) { throw new NotImplementedException(); }
        int _InputDescriptor.get_NumberOfDependentVariableCodes(int IVindex) { throw new NotImplementedException(); }
        int _InputDescriptor.get_CensoringVariable() { throw new NotImplementedException(); }
        void _InputDescriptor.set_CensoringVariable(object varNb) { throw new NotImplementedException(); }
        void _InputDescriptor.set_LearningTestingVariable(object varNb) { throw new NotImplementedException(); }
        string _InputDescriptor.get_SpecialCodeString(InputDescriptorCodeType Type) { throw new NotImplementedException(); }
        InDBAnalyticsInfo _InputDescriptor.get_InDBAnalyticsInfo(bool bCreateIfNotExist) { throw new NotImplementedException(); }
        string _InputDescriptor.get_IDVariable() { throw new NotImplementedException(); }
        System.Array _InputDescriptor.get_PredictorCodes(int IVindex) { throw new NotImplementedException(); }
        System.Array _InputDescriptor.get_DependentVariableCodes(int IVindex) { throw new NotImplementedException(); }
        int _InputDescriptor.get_CountsVariable() { throw new NotImplementedException(); }
        int _InputDescriptor.get_LearningTestingVariable() { throw new NotImplementedException(); }
        int _InputDescriptor.get_SpecialCode(InputDescriptorCodeType Type) { throw new NotImplementedException(); }
        bool _InputDescriptor.get_SpecialCodeDefined(InputDescriptorCodeType Type) { throw new NotImplementedException(); }
        System.Array _InputDescriptor.get_SupplementaryData(int idx) { throw new NotImplementedException(); }
        void _InputDescriptor.set_SourceId(object IdArray) { throw new NotImplementedException(); }
        void _InputDescriptor.set_DependentVariableCodes(int IVindex, object Array) { throw new NotImplementedException(); }
        void _InputDescriptor.set_PredictorCodes(int IVindex, object Array) { throw new NotImplementedException(); }
        void _InputDescriptor.set_CountsVariable(object varNb) { throw new NotImplementedException(); }
        void _InputDescriptor.set_SpecialCode(InputDescriptorCodeType Type, object Code) { throw new NotImplementedException(); }
        void _InputDescriptor.ClearSpecialCode(InputDescriptorCodeType Type) { throw new NotImplementedException(); }
        void _InputDescriptor.set_SupplementaryData(int idx, object Array) { throw new NotImplementedException(); }
        void _InputDescriptor.CopySettings(InputDescriptor pInpDesc) { throw new NotImplementedException(); }
        void _InputDescriptor.ApplyCaseWeight() { throw new NotImplementedException(); }
        void _InputDescriptor.ClearSelections() { throw new NotImplementedException(); }
        string _InputDescriptor.ExportXML() { throw new NotImplementedException(); }
        void _InputDescriptor.ImportXML(object xml) { throw new NotImplementedException(); }
        string _InputDescriptor.get_SupplementaryDataString(int idx) { throw new NotImplementedException(); }
        void _InputDescriptor.UpdateVarSelAfterDeleteVariables(object deletedVars) { throw new NotImplementedException(); }
        string _InputDescriptor.get_DependentVariableCodesString(int IVindex) { throw new NotImplementedException(); }
        System.Array _InputDescriptor.get_SupplementaryDataCodes(int varListIdx, int varIdx) { throw new NotImplementedException(); }
        void _InputDescriptor.set_SupplementaryDataCodes(int varListIdx, int varIdx, object Codes) { throw new NotImplementedException(); }
        string _InputDescriptor.get_SupplementaryDataCodesString(int varListIdx, int varIdx) { throw new NotImplementedException(); }
        void _InputDescriptor.ApplySelectionConditions() { throw new NotImplementedException(); }
        void _InputDescriptor.RestoreCaseWeight() { throw new NotImplementedException(); }
        void _InputDescriptor.Unmap() { throw new NotImplementedException(); }
        void _InputDescriptor.set_IDVariable(object varName) { throw new NotImplementedException(); }
        int _InputDescriptor.get_NumberOfSupplementaryDataVariables(int idx) { throw new NotImplementedException(); }
        void _InputDescriptor.RestoreSelectionConditions() { throw new NotImplementedException(); }
        int _InputDescriptor.get_NumberOfSupplementaryDataCodes(int varListIdx, int varIdx) { throw new NotImplementedException(); }
        void _InputDescriptor.Map() { throw new NotImplementedException(); }
    }
}
