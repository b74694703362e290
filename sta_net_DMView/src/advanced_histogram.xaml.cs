using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Advanced options user control
    /// </summary>
    public partial class Advanced
    {
        /// <summary>
        /// Base type comes from the XAML root element, as this part names none.
        /// </summary>
        public Advanced()
        {
            InitializeComponent();
        }
    }
}
