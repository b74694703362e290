/*
 * Code-behind for the KMC window, a WindowBaseForNode whose constructor only loads the XAML
 * layout.
 */
using System.Windows;
using System.Windows.Controls;

using Microsoft.Win32;

using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Interaction logic for KMeansClustering.xaml
    /// </summary>
    public partial class KMC : WindowBaseForNode
    {
        public KMC()
        {
            // Named XAML elements are unset until this call has run.
            InitializeComponent();
        }
    }
}
