namespace AlreRen.DataMinerNodes.View.LassoRegression
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Lasso regression.
    /// </summary>
    public partial class LassoRegression : WindowBaseForNode
    {
        /// <summary>
        /// default constructor.
        /// </summary>
        public LassoRegression()
        {
            // The XAML holds only an empty Grid, so no named elements exist.
            InitializeComponent();
        }
    }
}
