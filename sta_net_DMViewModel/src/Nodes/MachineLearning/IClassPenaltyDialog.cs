/*
 * Gives a dialog a settable observable collection of ClassPenaltyItem rows, hidden from COM.
 */
using System.Runtime.InteropServices;
using System.Collections.ObjectModel;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning
{
	[ComVisible(false)]
	public interface IClassPenaltyDialog 
	{
		ObservableCollection<ClassPenaltyItem> ClassPenaltyItems { get; set; }
	}
}
