/*
 * User control code-behind; the constructor calls InitializeComponent to build the controls
 * declared in the paired XAML markup before use.
 */
using System.Windows;
using System.Windows.Controls;



namespace AlreRen.DataMinerNodes.View.CNTK
{
    /// <summary>
    /// Interaction logic for Quick.xaml
    /// </summary>
    public partial class Quick : UserControl
    {
        public Quick()
        {
            InitializeComponent();
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
        }
    }

}
