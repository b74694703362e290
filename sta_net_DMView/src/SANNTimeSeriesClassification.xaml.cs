/*
 * Creating this window just loads the controls declared in its XAML.
 */
using System.Windows;

namespace AlreRen.DataMinerNodes.View
{
    public partial class SANNTimeSeriesClassification : WindowBaseForNode
    {
        public SANNTimeSeriesClassification()
        {
            InitializeComponent();
        }
    }
}
