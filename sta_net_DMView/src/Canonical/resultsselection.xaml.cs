/*
 * Window code-behind with no logic of its own; the constructor builds the controls declared in the
 * paired XAML markup.
 */
using System.Windows;
using System.Windows.Interop;
using System.Windows.Controls;

using Window = System.Windows.Window;

namespace AlreRen.DataMinerNodes.View.Canonical
{
    public partial class ResultsSelection : WindowBaseForNode
    {
        public ResultsSelection()
        {
            InitializeComponent();
        }
    }
}
