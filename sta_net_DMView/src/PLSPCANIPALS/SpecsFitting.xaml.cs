/*
 * Code-behind for a UserControl with no logic of its own; the constructor only calls
 * InitializeComponent to load its XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.PLSPCANIPALS
{
    /// <summary>
    /// Interaction logic for SpecsFitting.xaml
    /// </summary>
    public partial class SpecsFitting : UserControl
    {

        public SpecsFitting()
        {
            InitializeComponent();
        }
    }
}
