/*
 * Code-behind for a UserControl with no logic of its own; InitializeComponent in the constructor
 * loads its whole layout from XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.PLSPCANIPALS
{
    /// <summary>
    /// Interaction logic for SpecsOptions_PLSPCANIPALS.xaml
    /// </summary>
    public partial class SpecsOptions : UserControl
    {

        public SpecsOptions()
        {
            InitializeComponent();
        }
    }
}
