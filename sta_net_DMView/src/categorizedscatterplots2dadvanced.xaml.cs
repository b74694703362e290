/*
 * Code-behind with no logic beyond loading its XAML markup when constructed.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Advanced options user control
    /// </summary>
    public partial class  CategorizedScatterPlots2DAdvanced
    {
        public CategorizedScatterPlots2DAdvanced()
        {
            // Fields for XAML-named elements are unset until this runs.
            InitializeComponent();
        }
    }
}
