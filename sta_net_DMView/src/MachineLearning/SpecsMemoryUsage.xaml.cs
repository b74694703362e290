namespace AlreRen.DataMinerNodes.View.MachineLearning
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Enable users to specify the maximum memory usage by the program.
    /// </summary>
    public partial class SpecsMemoryUsage : UserControl
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public SpecsMemoryUsage()
        {
            // Creates CheckBoxEnableMaxDataSize from the XAML; code touching it must run after
            // this call.
            InitializeComponent();
        }
    }
}
