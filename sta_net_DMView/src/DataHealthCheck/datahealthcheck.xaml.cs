/*
 * Window code-behind whose constructor builds the controls declared in its XAML.
 */
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.DataHealthCheck
{
    public partial class DataHealthCheck : WindowBaseForNode
    {
        public DataHealthCheck()
        {
            InitializeComponent();
        }
    }
}
