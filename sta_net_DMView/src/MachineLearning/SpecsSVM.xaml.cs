namespace AlreRen.DataMinerNodes.View.MachineLearning
{
    using System.Windows;
    using System.Windows.Controls;
    using AlreRen.WpfControlLibrary;

    /// <summary>
    /// Select SVM configurations.
    /// </summary>
    public partial class SpecsSVM : UserControl
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public SpecsSVM()
        {
            // Creates the four class and regression type radio buttons; they are null before this
            // call.
            InitializeComponent();
        }
    }
}
