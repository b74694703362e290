/*
 * User control code-behind holding no logic beyond the constructor, which builds the controls
 * declared in the paired XAML.
 */
using System.Windows.Controls;




namespace AlreRen.DataMinerNodes.View.RandomSampling
{
    /// <summary>
    /// Interaction logic for SpecsStratifiedSampling.xaml
    /// </summary>
    public partial class SpecsStratifiedSampling : UserControl
    {
        public SpecsStratifiedSampling()
        {
            InitializeComponent();
        }
    }
}
