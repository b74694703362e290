using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.MachineLearning
{
    /// <summary>
    /// Display cross validation parameters.
    /// </summary>
    public partial class SpecsCrossValidation : UserControl
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public SpecsCrossValidation()
        {
            // Creates _checkboxApplyCrossValidation from the XAML; the field is null until this
            // returns.
            InitializeComponent();
        }
    }
}
