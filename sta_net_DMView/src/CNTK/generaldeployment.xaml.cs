/*
 * Window code-behind; construction just builds the controls defined in the paired XAML.
 */
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.CNTK
{
    public partial class GeneralDeployment : WindowBaseForNode
    {
        public GeneralDeployment()
        {
            InitializeComponent();
        }
    }


}
