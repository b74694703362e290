using AlreRen.Modules;
using Caliburn.Micro;

namespace AlreRen.Workspaces
{
	/// <summary>
	/// The root of a module's dialog: it conducts the module's page, and its Execute, allowed when
	/// the page allows it, runs the module's work and closes the dialog with true.
	/// </summary>
	public class ModuleShellViewModel<T> : Conductor<T> where T : ModuleViewModel, new()
	{
		private readonly BaseModule<T> module;

		public ModuleShellViewModel(T viewModel, BaseModule<T> module)
		{
			this.module = module;
			DisplayName = viewModel.DisplayName;
			ActivateItemAsync(viewModel);
		}

		public bool CanExecute
		{
			get { return ActiveItem.CanExecute; }
		}

		public void Execute()
		{
			module.Execute();
			TryCloseAsync(true);
		}
	}
}
