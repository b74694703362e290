/*
 * Gives a dialog a settable observable collection of PosteriorItem entries.
 */
using System.Collections.ObjectModel;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning
{
	public interface IPosteriorValuesDialog
	{
		ObservableCollection<PosteriorItem> DlgPosteriorItems { get; set; }
	}
}
