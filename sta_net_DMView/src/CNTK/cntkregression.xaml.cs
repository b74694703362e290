/*
 * Window code-behind whose constructor only builds the controls declared in its XAML.
 */
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.CNTK
{
    public partial class CNTKRegression : WindowBaseForNode
    {
        public CNTKRegression()
        {
            InitializeComponent();
        }
    }
}
