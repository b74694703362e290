/*
 * Extends the model-comparison base with a model's own data details and two statistic methods.
 * Each method returns an int status and outputs a spreadsheet along with its default column names.
 * ModelStats also outputs an error description.
 */
using STATISTICADataMiner;
using STATISTICA;
using AlreRen.DataMinerNodes.ViewModel.Nodes;

namespace AlreRen.DataMinerNodes.Model.Nodes
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public interface IModelForModelComparison : IModelComparisonFunctionBase
    {
        IModelDataDetails ModelData { get; }

        int QualityStats(IDMNodeHelper DataMiner, DataMinerNode pNode, EnumModelType type, out Spreadsheet modelQuality, out object outcolnamesnonlocalized);

        int ModelStats(IDMNodeHelper DataMiner, DataMinerNode pNode, EnumModelType type, out Spreadsheet modelStats, out object outcolnamesnonlocalized, out object errordesc);
    }
}
