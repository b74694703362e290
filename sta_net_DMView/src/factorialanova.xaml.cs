/*
 * Code-behind for the FactorialANOVA view; its constructor only builds the XAML-declared interface
 * and adds no logic of its own.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Interaction logic for FactorialANOVA.xaml
    /// </summary>
    public partial class FactorialANOVA : WindowBaseForNode
    {
        public FactorialANOVA()
        {
            InitializeComponent();
        }

    }
}
