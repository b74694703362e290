namespace AlreRen.DataMinerNodes.View.MachineLearning
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Specify the exact parameters that define the shape of the current distribution.
    /// </summary>
    public partial class SpecsDistributions : UserControl
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public SpecsDistributions()
        {
            // Creates listViewDistribution from the XAML; the field is null until this call
            // returns, so fill it afterwards.
            InitializeComponent();
        }
    }
}
