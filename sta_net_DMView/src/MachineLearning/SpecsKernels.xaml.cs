namespace AlreRen.DataMinerNodes.View.MachineLearning
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Select SVM kernel type.
    /// </summary>
    public partial class SpecsKernels : UserControl
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public SpecsKernels()
        {
            // Builds the XAML content, including _RadioButtonMLPSubSample, which is null before
            // this call returns.
            InitializeComponent();
        }
    }
}
