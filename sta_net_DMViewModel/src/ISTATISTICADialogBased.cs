using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel {
	/// <summary>
	/// Interface that is implemented by NodeModels that support launching a STATISTICA MD UI by running an STB dialog-based routine.
	/// </summary>
	[ComVisible(false)]
	public interface ISTATISTICADialogBased {
		/// <summary>
		/// Runs the dialog-based routine to edit this node's parameters when its UI is launched.
		/// </summary>
		void EditParameters(object val, ViewModel.ViewModelEventArgs args);
	}
}
