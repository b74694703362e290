/*
 * Code-behind for a node window with no logic of its own; InitializeComponent in the constructor
 * loads its XAML content.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.PLSPCANIPALS
{
    /// <summary>
    /// Interaction logic for MSPCDeployment.xaml
    /// </summary>
    public partial class MSPCDeployment : WindowBaseForNode
    {
        public MSPCDeployment()
                : base()
        {
            InitializeComponent();
        }
    }
}
