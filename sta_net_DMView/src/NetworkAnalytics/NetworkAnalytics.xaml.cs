/*
 * Code-behind for a window derived from WindowBaseForNode; its code only loads the XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.NetworkAnalytics
{
    /// <summary>
    /// Interaction logic for NetworkAnalytics.xaml
    /// </summary>
    public partial class NetworkAnalytics : WindowBaseForNode
    {        
        #region Constructor NetworkAnalytics
        public NetworkAnalytics(  )
        {
            // Builds the element tree from the XAML before the window is shown.
            InitializeComponent();
        }
        #endregion  
    }

}
