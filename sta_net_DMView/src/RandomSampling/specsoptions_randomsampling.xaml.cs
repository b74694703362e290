/*
 * User control code-behind; the constructor builds the controls and layout declared in the paired
 * XAML markup.
 */
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.RandomSampling
{
    /// <summary>
    /// Interaction logic for SpecsOptions_RandomSampling.xaml
    /// </summary>
    public partial class SpecsOptions : UserControl
    {
        public SpecsOptions()
        {
            InitializeComponent();
        }
    }
}
