using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Advanced options user control
    /// </summary>
    public partial class Options1 : UserControl
    {    
        /// <summary>
        /// The XAML root must also be UserControl, or the partial class parts conflict.
        /// </summary>
        public Options1()
        {
            InitializeComponent();
        }
    }
}
