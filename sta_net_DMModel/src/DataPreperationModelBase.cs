using System.Runtime.InteropServices;
using System.Windows.Forms;
using STATISTICA;
using STATISTICADataMiner;
using AlreRen.DataMinerNodes.Model.Support;
using System;

namespace AlreRen.DataMinerNodes.Model
{
    /// <summary>
    /// Base class for all nodes that generate only Spreadsheet output.
    /// Making such objects is usually lengthy process, filled with necessity of 
    /// using various ways of obtaining Spreadsheet object.
    /// </summary>
    public abstract class DataPreperationModelBase : ModelBase
    {
        // First input data source of the node (input ids start at 1).
        protected const int SOURCEINPUT1 = 1;

        /// <summary>
        /// Gets the flag indicating whether node generates output dataset.
        /// Return value of true ought to be taken with a grain of salt
        /// because actual output still depends on way user uses the node.
        /// </summary>
        public virtual bool HasOutputDataset
        {
            get { return true; }
        }

        /// <summary>
        /// Type of the Node
        /// </summary>
        public virtual DMNodeType NodeType
        {
            get { return DMNodeType.scDMAnalysisNode; }
        }

        /// <summary>
        /// It is general method for getting unique value of output dataset
        /// for usage in Get Unique Value function
        /// </summary>
        /// <param name="DataMiner">IDMNodeHelper object. Needed to get InputDescriptor from it.</param>
        /// <param name="pThisNode">DataMinerNode object</param>
        /// <param name="options">Options to get unique value information</param>
        /// <param name="variables">Variables to get unique value information</param>
        /// <param name="maxNbValues">Maximum number of unique values to be returned</param>
        /// <param name="maxVal">Maximum number of columns. When there are over the max value should not be outputted.</param>
        /// <param name="pvUniqueValues">return value.</param>
        /// <param name="pvLabels">return value</param>
        /// <param name="pValidN">return value</param>
        /// <param name="pMean">return value</param>
        /// <param name="pStdDev">return value</param>
        /// <returns>Result code returned by the node helper.</returns>
        protected int GetOutputDatasetUniqueValuesStructureChanged(
            IDMNodeHelper DataMiner, DataMinerNode pThisNode, DMUniqueValuesOptions options,
            object variables, int maxNbValues, double maxVal, out object pvUniqueValues,
            out object pvLabels, out int pValidN, out double pMean, out double pStdDev)
        {
            // Without a prepared input descriptor there is no data source to scan, so the caller
            // gets E_DM_MUST_EXECUTE and knows the node has to run first.
            if (pThisNode.InputDescriptor == null || pThisNode.InputDescriptor.DataSource == null)
                throw new COMException(null, ComExceptionCodes.E_DM_MUST_EXECUTE);

            // The node's own descriptor holds the dataset it produced, so unique values are read
            // from its output. The helper's result code is passed back unchanged.
            return DataMiner.HelpGetUniqueValues(pThisNode.InputDescriptor.DataSource, options, variables, maxNbValues,
                maxVal, out pvUniqueValues, out pvLabels, out pValidN, out pMean, out pStdDev);
        }

        /// <summary>
        /// Handle processing relative to 'Edit' function.
        /// </summary>
        /// <exception cref="System.Runtime.InteropServices.COMException">
        /// Thrown with E_FAIL if spreadsheet used by node cannot be exctracted
        /// or any other error occurs during the operation.
        /// </exception>    
        /// <returns>
        /// Returns valid reference to Spreadsheet object.
        /// </returns>
        protected Spreadsheet SpreadsheetForEditFunction()
        {
            bool bInputDataChanged = false;
            // Only the first input dataset is read. The changed flag it reports is not used here.
            InputDescriptor inputDescriptorFirstDataset = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, /*InputNbr*/1, out bInputDataChanged);
            if (inputDescriptorFirstDataset == null)
            {
                throw new COMException(ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL);
            }

            // A database source is not itself a spreadsheet, so a subset of all variables ("*") is
            // taken to get the input data as one.
            if (inputDescriptorFirstDataset.DataSource.IsDatabase)
            {
                Spreadsheet pSpreadsheetInputStructureModel = inputDescriptorFirstDataset.DataSource.get_SubsetEx2("*", false, true, "", "", "", "", true) as Spreadsheet; //get the input data as spreadsheet
                return pSpreadsheetInputStructureModel;
            }
            // For a source that is not a database, the data source is returned as a spreadsheet.
            // The "as" cast gives null when it is some other type.
            return inputDescriptorFirstDataset.DataSource as Spreadsheet;
        }

        /// <summary>
        /// Return the Spreadsheet to be used for further VB Script code execution after "EXE".
        /// </summary>
        /// <param name="DataMiner">Object representing Data Miner Node Helper.</param>
        /// <param name="pThisNode">Object representing the DataMining Node.</param>
        /// <param name="inputDescriptorArray">Descriptors object.</param>
        /// <param name="pResultsDocs">Results document.</param>
        /// <param name="pInputData">Input data object.</param>
        /// <param name="bCreateCopy">
        /// Indicates that if 'true' returned spreadsheet should be deep copy,
        /// otherwise "shallow copy" - reference to dataset.
        /// </param>
        /// <param name="bCopyFormatting">If true copy all Formatting (ID, Lable, MissingValCode, unique formatting) from original data otherwise do not copy formats.</param>
        /// <returns>Spreadsheet of the first input dataset.</returns>
        protected _Spreadsheet SpreadsheetForExecuteFunction(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs,
            out InputDescriptor pInputData, bool bCreateCopy = false, bool bCopyFormatting = true)
        {
            // The work goes to the overload that takes an input number, always with input 1, so
            // only the first dataset is ever used.
            return SpreadsheetForExecuteFunction(DataMiner, pThisNode, inputDescriptorArray, /*InputNbr*/1, out pInputData, bCreateCopy, bCopyFormatting);
        }
    }
}
