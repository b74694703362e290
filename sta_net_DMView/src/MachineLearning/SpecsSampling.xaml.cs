namespace AlreRen.DataMinerNodes.View.MachineLearning
{
    using System.Windows;
    using System.Windows.Controls;
    using AlreRen.WpfControlLibrary;

    /// <summary>
    /// Select sampling specifications
    /// </summary>
    public partial class SpecsSampling : UserControl
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public SpecsSampling()
        {
            // Creates _checkboxDivide and the three sampling radio buttons; all stay null until
            // this returns.
            InitializeComponent();
        }
    }
}
