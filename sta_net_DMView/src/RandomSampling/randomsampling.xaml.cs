/*
 * Window code-behind with no logic beyond the constructor, which builds the controls declared in
 * the paired XAML markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.RandomSampling
{
    /// <summary>
    /// Interaction logic for RandomSampling.xaml
    /// </summary>
    public partial class RandomSampling : WindowBaseForNode
    {
        public RandomSampling()
        {
            InitializeComponent();
        }
    }
}
