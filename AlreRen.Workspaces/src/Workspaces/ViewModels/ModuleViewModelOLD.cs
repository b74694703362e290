/*
 * Conductor holding three sheet screens, named "Sheet 1" to "Sheet 3" from an incrementing
 * counter.
 */
namespace AlreRen.Workspaces.ViewModels
{
	using System.Windows;
	using Caliburn.Micro;

	public class ModuleViewModelOLD : Conductor<IScreen>.Collection.OneActive
	{
		private int count = 1;

		public ModuleViewModelOLD()
		{
			Items.Add(new HomeSheetViewModel
			{
				DisplayName = "Sheet " + (count++)
			});
			Items.Add(new HomeSheetViewModel
			{
				DisplayName = "Sheet " + (count++)
			});
			Items.Add(new HomeSheetViewModel
			{
				DisplayName = "Sheet " + (count++)
			});

			// Index 1 is the second sheet, which is activated at construction.
			var activeItem = (IActivate) Items[1];
			activeItem.ActivateAsync(default);
		}

		public void OpenTab()
		{
		}
	}
}
