/*
 * Code-behind for a window derived from WindowBaseForNode; the constructor only loads the XAML
 * layout, and the class adds nothing further.
 */
using System.Windows;
using System.Windows.Controls;
using AlreRen.DataMinerNodes.View;
using Microsoft.Win32;
using AlreRen.DataMinerNodes;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.SBDA.RunWorkflows
{
    /// <summary>
    /// Interaktionslogik für Module.xaml
    /// </summary>
    public partial class
      Module : WindowBaseForNode
    {
        public Module()
        {
            InitializeComponent();
        }

    }
}
