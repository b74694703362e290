namespace AlreRen.DataMinerNodes.View.MachineLearning
{
    using System.Windows;
    using System.Windows.Controls;
    using AlreRen.WpfControlLibrary;

    /// <summary>
    /// Interaction logic for SpecsTraining.xaml
    /// </summary>
    public partial class SpecsTraining : UserControl
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public SpecsTraining()
        {
            // Creates CheckBox_4 from the XAML; any access to it must follow this call.
            InitializeComponent();
        }
    }
}
