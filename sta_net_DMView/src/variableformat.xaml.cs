/*
 * Code-behind for VariableFormat; construction just loads the XAML-declared controls, and no event
 * handlers are defined here.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Interaction logic for VariableFormat.xaml
    /// </summary>
    public partial class VariableFormat : WindowBaseForNode
    {
        public VariableFormat()
        {
            InitializeComponent();
        }
    }
}
