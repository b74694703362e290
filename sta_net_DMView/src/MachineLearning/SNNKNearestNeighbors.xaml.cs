namespace AlreRen.DataMinerNodes.View.MachineLearning
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Setting for KNN method.
    /// </summary>
    public partial class SNNKNearestNeighbors : WindowBaseForNode
    {
		/// <summary>
        /// Default constructor.
		/// </summary>
		public SNNKNearestNeighbors()
		{
			// The XAML holds only an empty Grid, so no named elements are created.
			InitializeComponent();
		}
    }
}
