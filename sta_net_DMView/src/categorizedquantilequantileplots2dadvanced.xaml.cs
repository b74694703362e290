
namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Advanced options user control
    /// </summary>
    public partial class CategorizedQuantileQuantilePlots2DAdvanced
    {
        /// <summary>
        /// Base type comes from the XAML root element, since this partial part names none.
        /// </summary>
        public CategorizedQuantileQuantilePlots2DAdvanced()
        {
            InitializeComponent();
        }
    }
}
