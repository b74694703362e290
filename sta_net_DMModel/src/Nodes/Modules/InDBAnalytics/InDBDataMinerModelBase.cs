using System;
using System.Runtime.InteropServices;
using STATISTICA;
using STATISTICADataMiner;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using System.Web;

namespace AlreRen.DataMinerNodes.Model.Nodes.Modules.InDBAnalytics
{
    /// <summary>
    /// Base for in-database nodes. Unique-value queries are answered from the database rather than
    /// from a local copy of the data.
    /// </summary>
    [ComVisible(false)]
    public abstract class InDBDataMinerModelBase : DataMinerModelBase
    {

        protected InDBDataMinerModelBase()
        {
            

        }

        /// <summary>
        /// Gets the unique values in the output data using the DataMiner.GetInputDatasetUniqueValues
        /// </summary>
        /// <param name="DataMiner">DataMiner instance</param>
        /// <param name="pThisNode">The DataMiner node</param>
        /// <param name="options">Filtering options</param>
        /// <param name="variables">The array of variables to process</param>
        /// <param name="maxNbValues">Maximum number of unique values to return</param>
        /// <param name="maxVal">Maximum value of the qunatitative variables to process during categorization</param>
        /// <param name="pvUniqueValues">The returned object consisting of inner objects - unique value should contain
        /// VariableName - the name of the variable, UniqueValues - the array of the unique values in the variable, 
        /// NbUniqueValues - the number of the unique values for the variable</param>
        /// <param name="pvLabels">The returned object consisting of inner objects - label should contain
        /// VariableName - the name of the variable, VariableModelType - the model type of the variable column,
        /// Labels - the array of labels for the variable</param>
        /// <param name="pValidN">The valid N value for the requested variables</param>
        /// <param name="pMean">The mean value for the requested variables</param>
        /// <param name="pStdDev">The standard deviation value for the requested variables</param>
        public override Int32 GetOutputDatasetUniqueValues(IDMNodeHelper DataMiner, DataMinerNode pThisNode,
                                                           DMUniqueValuesOptions options, Object variables, Int32 maxNbValues,
                                                           Double maxVal, out Object pvUniqueValues, out Object pvLabels,
                                                           out Int32 pValidN, out Double pMean, out Double pStdDev)
        {
            // HasOutputQuery is being true only when there's exists and configured node 
            if (!HasOutputQuery || pThisNode.InputDescriptor == null) 
            {
                // Without a descriptor, or without an output query and a data source, unique
                // values can be read only after the node has run, so the caller is told that
                // execution is required first.
                if (pThisNode.InputDescriptor == null || ((InputDescriptor)pThisNode.InputDescriptor).DataSource == null)
                {
                    throw new COMException(null, ComExceptionCodes.E_DM_MUST_EXECUTE);
                }
            }

            //If there is a query attached the method is GetInputDatasetUniqueValues
            if (HasOutputQuery)
            {
              // Asks the first input of this node, through the query, for its unique values.
              return DataMiner.GetInputDatasetUniqueValues(pThisNode, 1, options, variables, maxNbValues, maxVal, out pvUniqueValues, out pvLabels, out pValidN, out pMean, out pStdDev);
            }
            else
            {
            //Otherwise the inputDescriptor is taken and the generic Helper method is used
              return DataMiner.HelpGetUniqueValues((pThisNode.InputDescriptor as InputDescriptor).DataSource, options, variables, maxNbValues, maxVal, out pvUniqueValues, out pvLabels, out pValidN, out pMean, out pStdDev);
                
            }


        }


    }
}
