/*
 * Window code-behind whose constructor only loads the content from its markup.
 */
using System.Windows;
using System.Windows.Controls;
using AMS_DataMiner.View.UIUtilities;

namespace AlreRen.DataMinerNodes.View
{
    public partial class ImportXLS : WindowBaseForNode
    {
        public ImportXLS()
        {
            InitializeComponent();
        }
    }
}
