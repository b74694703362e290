using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.DataHealthCheck
{
	/// <summary>
	/// Логика взаимодействия для SparseData.xaml
	/// </summary>
	public partial class SparseData : UserControl
	{
		/// <summary>
		/// Builds the sparse-data check boxes from SparseData.xaml; there is no code-behind logic.
		/// </summary>
		public SparseData()
		{
			InitializeComponent();
		}
	}
}
