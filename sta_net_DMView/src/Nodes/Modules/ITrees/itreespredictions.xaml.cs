/*
 * Code-behind for a user control whose constructor only loads its XAML-defined layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.ITrees
{
    /// <summary>
    /// Interaction logic for Predictions.xaml
    /// </summary>
    public partial class Predictions : UserControl
    {
        public Predictions()
        {
            InitializeComponent();
        }
    }
}
