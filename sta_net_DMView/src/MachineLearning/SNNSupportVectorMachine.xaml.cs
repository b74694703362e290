namespace AlreRen.DataMinerNodes.View.MachineLearning
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Settings for SVM method.
    /// </summary>
    public partial class SNNSupportVectorMachine : WindowBaseForNode
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public SNNSupportVectorMachine()
        {
            // The XAML holds just an empty Grid; no named elements come from this.
            InitializeComponent();
        }
    }
}
