/*
 * Code-behind for the text mining results summary view: the constructor only loads the
 * markup-defined layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.Textmining
{
    /// <summary>
    /// Interaction logic for ResultsSummary.xaml
    /// </summary>
    public partial class ResultsSummary : UserControl
    {
        public ResultsSummary()
        {
            this.InitializeComponent();
        }
    }
}
