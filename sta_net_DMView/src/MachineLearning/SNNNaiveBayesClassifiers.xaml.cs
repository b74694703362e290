namespace AlreRen.DataMinerNodes.View.MachineLearning
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Setting for naive Bayes classifiers method.
    /// </summary>
    public partial class SNNNaiveBayesClassifiers : WindowBaseForNode
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public SNNNaiveBayesClassifiers()
        {
            // The XAML contains only an empty Grid, so this call creates no named fields.
            InitializeComponent();
        }
    }
}
