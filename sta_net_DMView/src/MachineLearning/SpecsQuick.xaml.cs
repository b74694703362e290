namespace AlreRen.DataMinerNodes.View.MachineLearning
{
    using System.Windows;
    using System.Windows.Controls;
    using AlreRen.WpfControlLibrary;

    /// <summary>
    /// Select pre-analysis specifications.
    /// </summary>
    public partial class SpecsQuick : UserControl
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public SpecsQuick()
        {
            // Creates _checkboxPrevSelVariable, an UncheckedCheckBox from the control library,
            // null before this returns.
            InitializeComponent();
        }
    }
}
