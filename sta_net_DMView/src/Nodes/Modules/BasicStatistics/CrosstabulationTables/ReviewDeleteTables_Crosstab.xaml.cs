/*
 * Window derived from WindowBaseForNode whose constructor only loads its paired XAML markup. It
 * holds no other logic.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.CrosstabulationTables
{
    public partial class ReviewDeleteTables : WindowBaseForNode
    {
        public ReviewDeleteTables()
        {
            InitializeComponent();
        }
    }
}
