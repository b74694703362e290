using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.DataHealthCheck
{
	/// <summary>
	/// Логика взаимодействия для Outliers.xaml
	/// </summary>
	public partial class Outliers : UserControl
	{
		/// <summary>
		/// Builds the outlier options, including the enum radio button, from Outliers.xaml.
		/// </summary>
		public Outliers()
		{
			InitializeComponent();
		}
	}
}
