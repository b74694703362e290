/*
 * Screen exposing a fixed label, used as a tab item.
 */
using Caliburn.Micro;

namespace AlreRen.Workspaces.ViewModels
{
	public class HomeSheetViewModel : Screen
	{
		public string TestLabel
		{
			get { return "Test Me!"; }
		}

	}
}
