using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.LassoRegression {
	/// <summary>
	/// Interaction logic for Quick.xaml
	/// </summary>
	public partial class SpecificationsQuick : UserControl {
		/// <summary>
		/// Only loads the XAML layout; this panel's behaviour lives in its markup and bindings, not
		/// here.
		/// </summary>
		public SpecificationsQuick() 
        {
			InitializeComponent();
		}
    }
}
