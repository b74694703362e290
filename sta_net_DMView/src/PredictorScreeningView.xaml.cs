/*
 * Code-behind for the PredictorScreeningView window, a WindowBaseForNode that does nothing here
 * beyond loading its XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

using Microsoft.Win32;

using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Interaction logic for PredictorScreening.xaml
    /// </summary>
    public partial class PredictorScreeningView : WindowBaseForNode
    {
       public PredictorScreeningView()
        {
            // Loads the XAML markup and wires its named elements.
            InitializeComponent();
        }
    }
}
