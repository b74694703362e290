using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.DataHealthCheck
{
	/// <summary>
	/// Логика взаимодействия для Options.xaml
	/// </summary>
	public partial class Options : UserControl
	{
		/// <summary>
		/// Builds the check-box list from Options.xaml; the panel holds no logic of its own.
		/// </summary>
		public Options()
		{
			InitializeComponent();
		}
	}
}
