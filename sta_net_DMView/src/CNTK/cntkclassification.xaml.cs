/*
 * Window code-behind; the constructor builds the controls declared in the XAML.
 */
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.CNTK
{
    public partial class CNTKClassification : WindowBaseForNode
    {
        public CNTKClassification()
        {
            InitializeComponent();
        }
    }
}
