/*
 * Window code-behind that carries a password between a password box and the view model's
 * specifications. ShowDialog decrypts the stored value into the box before showing the window.
 * StorePassword encrypts the box's content back. Edits reach the specifications only when
 * StorePassword is called.
 */
using AMS_DataMiner.View.UIUtilities;
namespace AlreRen.DataMinerNodes.View
{
    using System.Windows;
    using System.Windows.Controls;

    public partial class PublishModels : WindowBaseForNode
    {
        public PublishModels()
        {
            InitializeComponent();
        }

        public override bool? ShowDialog(int hwnd, AlreRen.DataMinerNodes.ViewModel.IModelUnitTesting iTest)
        {
            AlreRen.DataMinerNodes.ViewModel.PublishModels iContext = base.DataContext as AlreRen.DataMinerNodes.ViewModel.PublishModels;
            // When the DataContext is not this view model type, the box is left unchanged and the
            // dialog still opens.
            if (iContext != null) pb_password.Password = iContext.DecryptPassword(iContext.Specifications._Password);
            return base.ShowDialog(hwnd, iTest);
        }

        public void StorePassword()
        {
            AlreRen.DataMinerNodes.ViewModel.PublishModels iContext = base.DataContext as AlreRen.DataMinerNodes.ViewModel.PublishModels;
            if (iContext != null) iContext.Specifications._Password = iContext.EncryptPassword(pb_password.Password);
        }
    }
}
