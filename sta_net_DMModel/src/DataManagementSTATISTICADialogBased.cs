using STATISTICADataMiner;

using AlreRen.DataMinerNodes.Model.Support;

namespace AlreRen.DataMinerNodes.Model
{
    /// <summary>
    /// This class is the base class for nodes that use a STATISTICA dialog as user interface.
    /// </summary>
    public abstract class DataManagementSTATISTICADialogBased : STATISTICADialogBased
    {
		#region PROPERTIES
		/// <summary>
		/// Returns true of the node has an output spreadsheet after being executed, or false if it has no output spreadsheet.
		/// Defaults to true.
		/// </summary>
		public virtual bool HasOutputDataset { get { return true; } }
		/// <summary>
		/// This function returns the node type as well as its icon.
		/// </summary>
		public virtual DMNodeType NodeType { get { return DMNodeType.scDMAnalysisNode; } }
		#endregion
	}
}
