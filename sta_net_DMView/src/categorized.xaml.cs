/*
 * Code-behind that does nothing but load its XAML markup when constructed.
 */
using System.Windows;
using System.Windows.Controls;
using AlreRen.WpfControlLibrary;
namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    ///  Categorize user control
    /// </summary>
    public partial class Categorized
    {
        public Categorized()
        {
            // Elements named in the XAML stay null until this call returns.
            InitializeComponent();
        }
    }
}
