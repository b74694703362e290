/*
 * Code-behind holding no state; construction just loads the paired XAML markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Advanced options user control
    /// </summary>
    public partial class CategorizedTernaryPlots3DAdvanced
    {
       
        public CategorizedTernaryPlots3DAdvanced()
        {
            // Any setup added here must follow this call.
            InitializeComponent();
        }
    }
}
