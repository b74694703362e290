using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Dialog of the GNIPImportData editor (its XAML design is not in this assembly): a password box
    /// above the node editor.
    /// </summary>
    public class GNIPImportData : ViewModelDialog
    {
        private readonly PasswordBox pb_password = new PasswordBox();

        protected override UIElement CreateBody()
        {
            DockPanel panel = new DockPanel();
            DockPanel.SetDock(pb_password, Dock.Top);
            panel.Children.Add(pb_password);
            panel.Children.Add(base.CreateBody());
            return panel;
        }

        /// <summary>
        /// Fills the password box before the window opens, since a password box cannot be
        /// data-bound.
        /// </summary>
        public override bool? ShowDialog(int hwnd, AlreRen.DataMinerNodes.ViewModel.IModelUnitTesting iTest)
        {
            AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.GNIPImportData iContext = base.DataContext as AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.GNIPImportData;
            if (iContext != null) pb_password.Password = iContext.Specifications.DecodeVaue(iContext.Specifications.Password);
            return base.ShowDialog(hwnd, iTest);
        }

        /// <summary>
        /// The view model's OK calls this (by name) before its own OK handling: the box value is
        /// written back to the specifications, which only ever hold the encoded form.
        /// </summary>
        public void Abc123xyz()
        {
            AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.GNIPImportData iContext = base.DataContext as AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.GNIPImportData;
            if (iContext != null) iContext.Specifications.Password = iContext.Specifications.EncodeValue(pb_password.Password);
        }
    }
}
