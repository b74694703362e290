/*
 * Shows a modal WPF message box with the given text and title, an OK button and the Hand icon.
 */
using System.Windows;

namespace AlreRen.STATISTICA.Solution.ReportingTable.ViewModel.Support
{
	public static class SupportFunctions 
	{
		public static void Messagebox(string str, string Title)
		{
			MessageBox.Show(str, Title, MessageBoxButton.OK, MessageBoxImage.Hand);
		}
	}
}
