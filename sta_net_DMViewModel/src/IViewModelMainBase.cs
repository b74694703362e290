/*
 * Declares the COM-visible base contract for view models. Because it inherits
 * INotifyPropertyChanged, implementers raise PropertyChanged, and it adds a bool Validate() and a
 * read-only ModelInterface of type IModel.
 */
namespace AlreRen.DataMinerNodes.ViewModel
{
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    [Guid("c9e2a140-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IViewModelMainBase : System.ComponentModel.INotifyPropertyChanged
    {
        bool Validate();

        IModel ModelInterface
        {
            get;
        }
     }
}
