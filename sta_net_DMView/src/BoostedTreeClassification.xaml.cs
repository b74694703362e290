/*
 * Code-behind for the BoostedTreeClassification window, a WindowBaseForNode that does nothing here
 * beyond loading its XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

using Microsoft.Win32;

using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Interaction logic for BoostedTreeClassification.xaml
    /// </summary>
    public partial class BoostedTreeClassification : WindowBaseForNode
    {
        public BoostedTreeClassification()
        {
            // Named XAML elements are unset until this call has run.
            InitializeComponent();
        }
    }
}
