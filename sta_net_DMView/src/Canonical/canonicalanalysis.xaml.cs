/*
 * Window code-behind; the constructor only builds the controls declared in XAML.
 */
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.Canonical
{
    public partial class CanonicalAnalysis : WindowBaseForNode
    {
        public CanonicalAnalysis()
        {
            InitializeComponent();
        }
    }
}
