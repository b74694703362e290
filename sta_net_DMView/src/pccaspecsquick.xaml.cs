/*
 * User control whose constructor only builds the content declared in its XAML markup.
 */
using AMS_DataMiner.View.UIUtilities;
namespace AlreRen.DataMinerNodes.View
{
    using System.Windows;
    using System.Windows.Controls;

    public partial class PCCASpecsQuick : UserControl
    {
        public PCCASpecsQuick()
        {
            InitializeComponent();
        }
    }
}
